/*
 * Builds each loadable scene out of plain objects and components and fills the public fields the
 * game's scripts read, so each script finds the panels, texts, cars and road segments it expects.
 * Register maps level names to builders, which Engine.Load runs after clearing the old scene.
 * Make, With and Sound are the building blocks. The three races share Race and differ only in road
 * letter, segment count and length, plus the generator and boost sound each road gets.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The game's scenes, with the objects and public fields its scripts use (the .unity files
// are not part of the scripts). Objects are made in the order their Start should run.
public static class Scenes
{
    /// <summary>
    /// Assigning by indexer lets Register run again for each new Host without a duplicate-key
    /// error; the dictionary ignores case, so "desert" loads Desert.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["Loading"] = Loading;
        Engine.scenes["CarSelection"] = CarSelection;
        Engine.scenes["LoadingAds"] = () => With<SceneLoader>("SceneLoader");
        Engine.scenes["Desert"] = () => Race('D', 4, 195.6f);
        Engine.scenes["City"] = () => Race('C', 5, 180);
        Engine.scenes["Forests"] = () => Race('F', 4, 142);
    }

    /// <summary>
    /// An object made active under an inactive parent still counts as inactive, because
    /// activeInHierarchy checks every ancestor.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // The parent setter keeps the world position, which for a new object is the origin; a
        // child of a parent still at the origin, as each segment is while Segment fills it, gets
        // local position zero.
        go.transform.parent = parent?.transform;
        go.SetActive(active);
        return go;
    }

    static T With<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
        Make(name, parent, active).AddComponent<T>();

    /// <summary>
    /// The AudioSource goes on first, so the sound script's GetComponent&lt;AudioSource&gt;() finds
    /// it on its own object.
    /// </summary>
    static T Sound<T>(string name) where T : Component, new() => With<AudioSource>(name).gameObject.AddComponent<T>();

    static void Loading()
    {
        var loading = With<Loading>("Loading");
        loading.LoadingPanel = Make("LoadingPanel");
        loading.TaptoPlayPanel = Make("TapToPlayPanel");
    }

    static void CarSelection()
    {
        Sound<GarageSoundSkid>("SkidSound");
        var garage = With<CarGarageRotation>("Garage");
        // CarBuySystem shares the object with CarGarageRotation because it reads car_lock and
        // UserScore through GetComponent.
        var buy = garage.gameObject.AddComponent<CarBuySystem>();
        garage.leftbtn = With<Button>("LeftButton");
        garage.rightbtn = With<Button>("RightButton");
        garage.UserScore = With<Text>("UserScore");
        garage.objectToMove = new GameObject[3];
        garage.car_Acceleration = new GameObject[3];
        garage.car_lock = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Only Car1 and Acceleration1 start active; every lock starts hidden and CarBuySystem
            // decides which to show.
            GameObject car = Make("Car" + (i + 1), null, i == 0);
            // The Player tag lets hit with one name meet the first active car.
            car.tag = "Player";
            car.transform.position = new Vector3(-118, 18, 304);
            car.transform.rotation = Quaternion.Euler(0, 66.82f, 0);
            car.AddComponent<CarForwardGarage>().Skid = Make("Skid", car, false);
            With<GarageTyre>("Tyre", car);
            garage.objectToMove[i] = car;
            garage.car_Acceleration[i] = Make("Acceleration" + (i + 1), null, i == 0);
            garage.car_lock[i] = Make("Lock" + (i + 1), null, false);
        }
        With<CarRotates>("TurnPoint");
        With<cargarageRot2>("cargarageRot2");
        var level = With<SelectScene>("LevelPanel");
        level.city_play = Make("CityLock", level.gameObject);
        level.forest_play = Make("ForestsLock", level.gameObject);
        // One inactive Less object is shared by the level panel and the buy system.
        level.less = buy.less = Make("Less", level.gameObject, false);
    }

    // Desert, City and Forests: the road's segments are named D1.., C1.. or F1.. and each is
    // `length` long; the car drives towards -x.
    static void Race(char road, int segments, float length)
    {
        var game = With<CityGamePause>("GameManager");
        GameObject control = game.InGameControlPanel = Make("InGameControlPanel");
        With<RCCUIController>("Pedal", control).gameObject.AddComponent<sampleRaceStop>();
        game.score_text = With<Text>("ScoreText", control);
        game.distance_text = With<Text>("DistanceText", control);
        game.PausePanel = Make("PausePanel", null, false);
        GameObject over = game.GameOver = Make("GameOverPanel", null, false);
        game.finalScore = With<Text>("FinalScore", over);
        game.finaldistance = With<Text>("FinalDistance", over);
        game.totalScore = With<Text>("TotalScore", over);
        GameObject overAd = game.GameOverAdd = Make("GameOverAdd", null, false);
        game.finalScoreAd = With<Text>("FinalScoreAd", overAd);
        game.finaldistanceAd = With<Text>("FinalDistanceAd", overAd);
        game.totalScoreAd = With<Text>("TotalScoreAd", overAd);
        With<WatchAdForUser>("WatchAdButton", overAd).gameOverPanel_watchad = overAd;
        With<Image>("WatchAdTimer", overAd).gameObject.AddComponent<WatchAdTimeLowDown>();
        game.GlassBroke = Make("GlassBroke", null, false);
        game.count3 = Make("Count3", null, false);
        game.count2 = Make("Count2", null, false);
        game.count1 = Make("Count1", null, false);
        // Three cars, all inactive and tagged Player; turning -90 about y makes Translate along
        // local z move each car towards -x, the road's direction.
        game.Cars_play = Enumerable.Range(1, 3).Select(i =>
        {
            GameObject car = Make("Car" + i, null, false);
            car.tag = "Player";
            car.transform.rotation = Quaternion.Euler(0, -90, 0);
            car.AddComponent<CarHitTraffic>();
            car.AddComponent<RCCCarControllerV2>();
            car.AddComponent<CarControl>();
            car.AddComponent<CarStarActive>().Mistars = Make("CarStars", car, false);
            With<TyreRotation>("Tyre", car);
            return car;
        }).ToArray();

        // Every generator receives this one array before it is full; the loop fills it before any
        // Start runs on the next Frame.
        var ways = new GameObject[segments];
        for (int i = 0; i < segments; i++)
        {
            // Char plus empty string plus number builds the name, so road 'C' with i = 0 gives C1;
            // only the first segment starts active.
            GameObject way = ways[i] = Segment(road + "" + (i + 1), i == 0, length);
            if (road == 'D')
                way.AddComponent<Waygenerator>().Ways = ways;
            else if (road == 'C')
                way.AddComponent<CityGenerator>().Ways = ways;
            else
                way.AddComponent<forestGenerator>().Ways = ways;
        }

        Sound<CityScoresCollect>("CoinSound");
        Sound<DiamondCollectScores>("DiamondSound").DiamondClt = With<Text>("DiamondCount", control);
        Sound<scoresCollect>("StarSound").starClt = With<Text>("StarCount", control);
        var music = Sound<GamePlaySound>("Music");
        music.SoundON = Make("SoundOn", control);
        music.SoundOff = Make("SoundOff", control, false);
        Sound<LightEngineSound>("EngineSound");
        if (road == 'F')
            Sound<BoostForest>("BoostSound");
        else
            Sound<BoostControlinEveryLap>("BoostSound");
        With<CarAccident>("CarAccident");
        With<star3animation>("Star3Animation");
        With<CoinCollectAnimation>("CoinCollectAnimation");

        // The old game over screen on the barrier; its buttons lie apart along y = 600.
        var barrier = With<GameOver>("Barrier");
        barrier.BrakeGlass = Make("BrakeGlass", null, false);
        barrier.Click = new AudioClip { name = "click" };
        barrier.Crash = new AudioClip { name = "crash" };
        // GUI.Button tests x from 100 up to 300 and y from 600 up to 700, so click 200 650 presses
        // Yes.
        barrier.Yes = new Rect(100, 600, 200, 100);
        barrier.No = new Rect(400, 600, 200, 100);
        barrier.Add = new Rect(700, 600, 200, 100);
        barrier.No1 = new Rect(1000, 600, 200, 100);
    }

    static GameObject Segment(string name, bool active, float length)
    {
        GameObject way = Make(name, null, active);
        way.AddComponent<MeshCombiner>();
        // Each collectable spawner gets three same-named children of its segment, made by Three.
        With<CoinsRandomGenerate>("Coins", way).coins = Three<CollectCoin>("Coin", way);
        With<diamondRandomGenerate>("Diamonds", way).diamond = Three<CollectDiamond>("Diamond", way);
        With<StarRandomGenerate>("Stars", way).stars = Three<CollectStar>("Star", way);
        // The path's end sits one segment length along -x, at -195.6 on Desert.
        With<PathDest>("PathDest", way).transform.localPosition = new Vector3(-length, 0, 0);
        GameObject traffic = With<TrafficForward>("Traffic", way).gameObject;
        traffic.tag = "Traffic";
        traffic.transform.rotation = Quaternion.Euler(0, -90, 0);
        // Traffic starts midway down the segment: -90 on City, where length is 180.
        traffic.transform.localPosition = new Vector3(-length / 2, 0, 0);
        With<DestroyTraffic>("TrafficEnd", way).transform.localPosition = new Vector3(-length, 0, 0);
        // The police car waits 20 from the segment's start: close to the player at the start.
        GameObject police = With<AudioSource>("Police", way).gameObject;
        police.AddComponent<NearPoliceCar>();
        police.transform.localPosition = new Vector3(-20, 0, 0);
        With<OncveOnOff>("BoostSwitch", way).boostC4enable = Make("Boost", way);
        With<NullParent>("NullParent", way);
        return way;
    }

    /// <summary>
    /// All three get the same name, so Host's Find reaches only the first active one.
    /// </summary>
    static GameObject[] Three<T>(string name, GameObject parent) where T : Component, new() =>
        Enumerable.Range(0, 3).Select(i => With<T>(name, parent).gameObject).ToArray();
}
