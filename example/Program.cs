// The start: Unity's player for the game's scripts, driven by commands on standard input
// (see README). The game's own log goes to standard error.
using System;

var host = new Host(Console.Out, Console.Error);
for (string line; (line = Console.ReadLine()) != null;)
    host.Do(line);
