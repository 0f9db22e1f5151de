// Plays the game through the host.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Each helper finds the object by name among the active objects, so it fails if the object is
    /// absent or inactive.
    /// </summary>
    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
    static Vector3 At(string name) => GameObject.Find(name).transform.position;
    /// <summary>
    /// Any object whose transform has a parent set counts as a tile.
    /// </summary>
    static GameObject[] Tiles() => GameObject.Scene.Where(g => g.transform.parent != null).ToArray();

    [Fact]
    public void MenuButtonsOpenTheirScenes()
    {
        // Host and GameObject.Scene are static, so each test starts with Main, which clears what
        // the previous test left.
        Host.Main("about");
        Assert.Equal(2, Host.scene);
        Host.Step("mainScene");
        Assert.Equal(0, Host.scene);
        Host.Step("playBtn");
        Assert.Equal(1, Host.scene);
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        Host.Main("oyunukapa", "playBtn");
        Assert.True(Host.quit);
        Assert.Equal(0, Host.scene);
    }

    [Fact]
    public void PlayerRunsFasterAndScoreCounts()
    {
        Host.Main("playBtn");
        float start = At("Player").z;
        Host.Step("60");
        float first = At("Player").z - start;
        Host.Step("60");
        // Asserts that the second 60 frames cover more distance than the first, so speed increases
        // over the run.
        Assert.True(At("Player").z - start - first > first + 0.005f);
        // Loading the scene runs 1 frame, and the two steps add 60 + 60, giving a count of 121.
        Assert.Equal("121", Text("ScoreText"));
    }

    [Fact]
    public void ButtonsSteerAndOtherTouchesDoNot()
    {
        Host.Main("playBtn", "right:30");
        Assert.True(At("Player").x > 2);
        Host.Step("left:60");
        Assert.True(At("Player").x < -2);
        float x = At("Player").x;
        // This touch at x = 540 lies between the two button rects and at y = 900 above them, so it
        // should not steer.
        Input.touches = [new Touch { position = new Vector2 { x = 540, y = 900 } }];
        Host.Step("30");
        Assert.Equal(x, At("Player").x);
    }

    [Fact]
    public void ObstacleAndLavaEndTheRun()
    {
        Host.Main("playBtn", "hit:wall");
        Assert.Equal(1, Host.scene);
        Host.Step("hit:engel");
        Assert.Equal(3, Host.scene);
        Host.Main("playBtn", "hit:lav");
        Assert.Equal(4, Host.scene);
    }

    [Fact]
    public void HighScoreOnlyRisesAndMenuShowsIt()
    {
        Host.Main();
        // The high score is read from the saved file and raised by 6, so the run that follows must
        // beat it.
        int high = int.Parse(Text("HighScore")) + 6;
        // The Load frame plus high - 1 step frames make the run's score exactly equal to high.
        Host.Main("playBtn", (high - 1).ToString(), "hit:engel");
        Assert.Equal(high + " " + high, Text("YourScore") + " " + Text("HighScore"));
        // A run that ends at once scores only its Load frame, which is 1, and must leave the high
        // score unchanged.
        Host.Main("playBtn", "hit:lav");
        Assert.Equal("1 " + high, Text("YourScore") + " " + Text("HighScore"));
        Host.Step("mainScene");
        Assert.Equal(high.ToString(), Text("HighScore"));
    }

    [Fact]
    public void CameraKeepsItsOffset()
    {
        Host.Main("playBtn");
        Vector3 offset = At("Main Camera") - At("Player");
        Host.Step("300");
        Host.Step("left:30");
        Assert.True((At("Main Camera") - At("Player") - offset).magnitude < 0.2f);
    }

    [Fact]
    public void TilesAreLaidAheadAndTakenAway()
    {
        Host.Main("playBtn");
        // The tiles are expected to be 10 apart, starting at z = -5.
        Assert.Equal(new float[] { -5, 5, 15, 25, 35, 45, 55 }, Tiles().Select(t => t.transform.position.z));
        // Character 4 is the digit after "Tile" in the copied prefab name.
        string prefabs = string.Concat(Tiles().Select(t => t.name[4]));
        Assert.StartsWith("00", prefabs);
        // After the first tile, no two neighbouring tiles may use the same prefab.
        Assert.DoesNotMatch(@"(\d)\1", prefabs[1..]);
        Host.Step("300");
        Assert.Equal(15, Tiles()[0].transform.position.z);
        Assert.Equal(7, Tiles().Length);
    }
}
