/*
 * xUnit tests drive level 9 through Program.Load and Program.Frame, then check ball and obstacle
 * positions, the background colour and the loaded scene. Each test starts with Load, which resets
 * the pending calls and overlaps but not Time.time or the script flags. Frames steps the level and
 * stops early once a scene without a level is loaded. Land uses the overlap rule to bring a chosen
 * ball into the target in a single click frame.
 */
using UnityEngine;
using Xunit;

// The flags, the input and the scene are static, so every test stays in this one class.
public class LevelTests
{
    /// <summary>
    /// The level is read at each call, so after a reload this returns the new level's ball.
    /// </summary>
    static Transform Ball(int i) => Program.level.toplar[i].transform;

    static void Frames(int count, bool click = false)
    {
        for (int i = 0; i < count && Program.level != null; i++) Program.Frame(click, false);
    }

    // Puts the current ball just short of the target, fires it in, and lets main_9 see the flag.
    static void Land(int ball)
    {
        // From 4.4, one click frame moves the ball 10 × 0.02 = 0.2 to 4.6, which is 0.4 from the
        // target at 5 and inside the 0.5 overlap; the frame after that, with no click, is the one
        // in which main_9 reacts.
        Ball(ball).position = new Vector2(4.4f, 0f);
        Frames(1, click: true);
        Frames(1);
    }

    static void AssertQueue()
    {
        Assert.Equal(-5.5f, Ball(0).position.x);
        Assert.Equal(-6.05f, Ball(1).position.x);
        Assert.Equal(-6.6f, Ball(2).position.x);
    }

    [Fact]
    public void StartClearsOldFlagsAndNoBallMovesWithoutAClick()
    {
        // The flags are set true before Load to show that Start clears them.
        top_1.t1_engel = top_2.t2_hedef = top_3.t3_engel = true;
        Program.Load("sahne09");
        Frames(10);
        Assert.False(top_1.t1_engel || top_2.t2_hedef || top_3.t3_engel);
        Assert.NotEqual(Color.red, Camera.main.backgroundColor);
        AssertQueue();
    }

    [Fact]
    public void AHeldClickFiresTheCurrentBallAndTheQueueStepsUp()
    {
        Program.Load("sahne09");
        Frames(1, click: true);
        // One held frame moves the ball 10 × deltaTime, checked to four decimals.
        Assert.Equal(-5.5f + 10f * Time.deltaTime, Ball(0).position.x, 4);
        Frames(3, click: true);
        // After four held frames, ball 0 is past -5 and the two waiting balls have stepped up one
        // place each.
        Assert.True(Ball(0).position.x > -5f);
        Assert.Equal(-5.5f, Ball(1).position.x);
        Assert.Equal(-6.05f, Ball(2).position.x);
    }

    [Fact]
    public void TheObstacleColumnsMoveOppositeWaysAndWrap()
    {
        Program.Load("sahne09");
        Transform left = Program.level.sol_engeller[0].transform, right = Program.level.sag_engeller[0].transform;
        // Each column's first obstacle is set just short of the wrap point, so one frame carries
        // it over.
        left.position = new Vector2(-2.5f, 7.99f);
        right.position = new Vector2(2.5f, -7.99f);
        Frames(1);
        // Index 1 started at -4 and 4, so these show one frame of opposite motion.
        Assert.Equal(-4f + Time.deltaTime, Program.level.sol_engeller[1].transform.position.y, 4);
        Assert.Equal(4f - Time.deltaTime, Program.level.sag_engeller[1].transform.position.y, 4);
        Assert.Equal(new Vector3(-2.5f, -6f, 0f), left.position);
        Assert.Equal(new Vector3(2.5f, 6f, 0f), right.position);
    }

    [Fact]
    public void ABallAtTheTargetParksAndTheNextClickFiresTheNextBall()
    {
        Program.Load("sahne09");
        Land(0);
        // The landed ball is parked at x 10, and it stays there through the next click.
        Assert.Equal(new Vector3(10f, 0f, 0f), Ball(0).position);
        Assert.Equal(-5.5f, Ball(1).position.x);
        Frames(1, click: true);
        Assert.Equal(10f, Ball(0).position.x);
        Assert.Equal(-5.5f + 10f * Time.deltaTime, Ball(1).position.x, 4);
    }

    [Fact]
    public void TheThirdBallAtTheTargetWinsAndLoadsTheNextLevel()
    {
        Program.Load("sahne09");
        Land(0);
        Land(1);
        Assert.Equal(-5.5f, Ball(2).position.x);
        Land(2);
        Assert.Equal(Color.green, Camera.main.backgroundColor);
        // The scene stays for 13 more frames and changes within the following 2, which brackets
        // the delayed load.
        Frames(13);
        Assert.Equal("sahne09", Program.scene);
        Frames(2);
        Assert.Equal("sahne010", Program.scene);
    }

    [Fact]
    public void AnObstacleHitLosesAndRestartsTheLevel()
    {
        Program.Load("sahne09");
        // One click frame brings the ball to x -2.5, the left column's x, where the obstacle near
        // y 0 is within 0.5.
        Ball(0).position = new Vector2(-2.7f, 0f);
        Frames(1, click: true);
        Frames(1);
        Assert.Equal(Color.red, Camera.main.backgroundColor);
        // Kept to prove by identity that the restart builds a new main_9.
        var lost = Program.level;
        Frames(13);
        Assert.Same(lost, Program.level);
        Frames(2);
        Assert.NotSame(lost, Program.level);
        Assert.False(top_1.t1_engel);
        AssertQueue();
    }

    [Fact]
    public void EscapeRestartsTheLevel()
    {
        Program.Load("sahne09");
        Frames(5, click: true);
        // One escape frame reloads at once, because the load runs at the end of that same frame.
        Program.Frame(false, true);
        Assert.Equal("sahne09", Program.scene);
        AssertQueue();
    }

    [Fact]
    public void TriggerScriptsSetTheirOwnFlagForTheirOwnTagOnly()
    {
        // Each public field is read as a static bool flag whose name ends with the tag it catches,
        // and a flag is expected true only after a trigger with that tag.
        foreach (var script in new MonoBehaviour[] { new top_1(), new top_2(), new top_3(), new top_10(), new carpisma() })
        {
            var flags = script.GetType().GetFields();
            foreach (string tag in new[] { "hedef", "engel", "top" })
            {
                foreach (var flag in flags) flag.SetValue(null, false);
                script.SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = new GameObject { tag = tag } });
                foreach (var flag in flags) Assert.Equal(flag.Name.EndsWith(tag), (bool)flag.GetValue(null));
            }
        }
    }
}
