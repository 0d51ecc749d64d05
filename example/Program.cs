// The start: plays the engine's part. It makes the objects that the scenes would hold, sends
// Start to each, then does one thing of the player's or the engine's a line of standard input,
// and prints what the player would see.
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

class Program
{
    static void Main()
    {
        // Kept out of the objects array, so it gets no Start or Update. The menu's Start writes
        // the score here, and the printed line reads it back by name.
        new GameObject("ScoreText").AddComponent<Text>();
        GameObject music = new GameObject("Music"), sfx = new GameObject("SFX"), menu = new GameObject("Menu");
        MainMenuBttn_Click click = menu.AddComponent<MainMenuBttn_Click>();
        // The menu reads the music slider through temp and the SFX slider through temp1. The
        // Sliders can be added afterwards because nothing reads them before Start.
        click.temp = music;
        click.temp1 = sfx;
        music.AddComponent<Slider>();
        sfx.AddComponent<Slider>();
        GameObject barrier = new GameObject("Barrier"), wall = new GameObject("Wall");
        barrier.AddComponent<BarielRotation>();
        barrier.transform.rotation = Quaternion.Euler(359, 0, 0);
        Material material = wall.AddComponent<Renderer>().material;
        wall.AddComponent<ChangeTexture>().textures = new[] { new Texture { name = "Bricks" }, new Texture { name = "Stripes" }, new Texture { name = "Arrows" } };
        GameObject[] objects = { menu, barrier, wall, new GameObject("Top"), new GameObject("Buttom"), new GameObject("Left"), new GameObject("Right") };
        objects[3].AddComponent<Parking_Top>();
        objects[4].AddComponent<Parking_Buttom>();
        objects[5].AddComponent<Parking_Left>();
        objects[6].AddComponent<Parking_Right>();
        // Start reaches every object in the array once, menu first, before any input is read.
        Array.ForEach(objects, o => o.SendMessage("Start"));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            if (words[0] == "frames")
            {
                // "frames N" runs N updates of a fixed 1/60 second each, so "frames 60" moves
                // Time.time on by one second. N of zero or less runs none, and a missing N makes
                // int.Parse throw.
                for (int i = int.Parse(words[1]); i > 0; i--)
                {
                    Time.deltaTime = 1f / 60;
                    Time.time += Time.deltaTime;
                    Array.ForEach(objects, o => o.SendMessage("Update"));
                }
            }
            else if (words[0] == "music" || words[0] == "sfx")
            {
                (words[0] == "music" ? music : sfx).GetComponent<Slider>().normalizedValue = float.Parse(words[1], CultureInfo.InvariantCulture);
            }
            else if (words[0] == "enter" || words[0] == "exit")
            {
                // "enter NAME TAG" or "exit NAME TAG": a new object named Other carries the tag
                // into the named object's trigger method. An unknown name gives null from Find,
                // and the call throws.
                Collider other = new GameObject("Other") { tag = words[2] }.AddComponent<Collider>();
                GameObject.Find(words[1]).SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other);
            }
            else
            {
                // Any other first word is sent to the menu as a method name, with the second word
                // as an int if present, as in "handleButton 2".
                menu.SendMessage(words[0], words.Length > 1 ? int.Parse(words[1]) : null);
            }
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "barrier x {0:0.00} | wall {1} | Top {2} Buttom {3} Left {4} Right {5} | music {6} sfx {7} | quality {8} | {9}",
                barrier.transform.rotation.eulerAngles.x, material.mainTexture == null ? "-" : material.mainTexture.name,
                ParkingTrigger.Isouter_topCollider, ParkingTrigger.Isouter_ButtomCollider, ParkingTrigger.Isouter_LeftCollider, ParkingTrigger.Isouter_RightCollider,
                MasterAudio.PlaylistMasterVolume, MasterAudio.MasterVolumeLevel, QualitySettings.currentLevel, GameObject.Find("ScoreText").GetComponent<Text>().text));
        }
    }
}
