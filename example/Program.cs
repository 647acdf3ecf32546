// Does Unity's part for the scripts in src/: builds the scenes in code, then runs frames from the
// lines of standard input and prints the loaded scene after each line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Registers the three scene builders and builds Title; after that each input line becomes
        // one Run call, until ReadLine gives null at the end of input.
        Begin("Title");
        string line;
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Begin(string sceneName)
    {
        // Build clears the object list before calling a builder, so every object a builder creates
        // joins the newly loaded scene; assigning by index replaces an earlier builder, so Begin
        // may run again.
        SceneManager.scenes["Title"] = () =>
        {
            new GameObject("StartScript").AddComponent<StartScript>();
            var bird = new GameObject("bird");
            bird.AddComponent<birdScript>();
            var change = bird.AddComponent<BirdChangeScript>();
            change.bird1 = new GameObject("bird1");
            change.bird2 = new GameObject("bird2");
            bird.AddComponent<AudioSource>();
        };
        SceneManager.scenes["Main"] = () =>
        {
            var player = new GameObject("player").AddComponent<playerScript>();
            player.bird1 = new GameObject("bird1");
            player.bird2 = new GameObject("bird2");
            var time = new GameObject("TimeScript").AddComponent<TimeScript>();
            time.timeText = Text("timeText");
            time.pointText = Text("pointText");
            time.pushcountText = Text("pushcountText");
            // Both generators share this one boll asset, tagged with the player's answerTag, while
            // boll2 keeps Untagged.
            var boll = Prefab("boll", player.answerTag);
            new GameObject("Generator1").AddComponent<Generator1>().boll = boll;
            var generator2 = new GameObject("Generator2").AddComponent<Generator2>();
            generator2.boll = boll;
            generator2.boll2 = Prefab("boll2", "Untagged");
        };
        SceneManager.scenes["Gameover"] = () =>
        {
            new GameObject("Gameover").AddComponent<Gameover>();
            var result = new GameObject("Result").AddComponent<Result>();
            result.Timeresult = Text("Timeresult");
            result.Scoreresult = Text("Scoreresult");
            result.Pushcount = Text("Pushcount");
        };
        SceneManager.Build(sceneName);
    }

    // A line: an optional frame count, the keys held in those frames, and hit:NAME, with which the
    // player first collides with the scene's first object of that name.
    public static void Run(string line)
    {
        // Example: "5 return hit:boll" gives frames 5, hit "hit:boll" and keys ["return"]; on an
        // empty line FirstOrDefault gives null, TryParse fails and one frame runs with nothing
        // held.
        var keys = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        if (int.TryParse(keys.FirstOrDefault(), out var frames))
            keys.RemoveAt(0);
        else
            frames = 1;
        // Only the first hit: token is taken; any further one stays among the held keys.
        var hit = keys.Find(key => key.StartsWith("hit:"));
        if (hit != null)
        {
            keys.Remove(hit);
            var other = SceneManager.objects.Find(obj => obj.name == hit.Substring(4));
            var player = SceneManager.objects.Find(obj => obj.GetComponent<playerScript>() != null);
            // The collision is delivered once, before the frames run, and is skipped when that
            // name or a player is missing from the loaded scene.
            if (other != null && player != null)
                player.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
        }
        // The same keys are held in every frame, so a key counts as pressed only in the first, and
        // only if it was not held the frame before.
        for (var i = 0; i < frames; i++)
            SceneManager.Frame(keys.ToArray());

        // Printed after the frames, so a scene loaded during the last one is already built and
        // shown.
        Console.WriteLine(SceneManager.loaded);
        foreach (var named in SceneManager.objects.GroupBy(obj => obj.name))
        {
            var first = named.First();
            Console.WriteLine($"  {named.Key} x{named.Count()} {first.transform.position}"
                + (first.activeSelf ? "" : " off") + (first.GetComponent<Text>() is Text text ? " " + text.text : ""));
        }
    }

    static Text Text(string name) => new GameObject(name).AddComponent<Text>();

    // A prefab is an asset, not an object of the scene.
    static GameObject Prefab(string name, string tag)
    {
        // The constructor added it to the scene; removing it keeps Frame from running it and Run
        // from printing it, while its Instantiate copies still join the scene.
        var prefab = new GameObject(name) { tag = tag };
        prefab.AddComponent<move>();
        SceneManager.objects.Remove(prefab);
        return prefab;
    }
}
