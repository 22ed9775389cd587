using UnityEngine;
using Xunit;

// The scripts share static state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TimerTest
{
    [Fact]
    public void OneLoopFiresOnceAndCloses_NoLoopsRepeatUntilStopped_AtMostOnceAFrame()
    {
        PartsTest.EmptyScene();
        Timer once = new Timer(10, 1);
        Timer repeat = new Timer(1, 0);
        once.OpenTimer();
        repeat.OpenTimer();
        int onceFired = 0, repeatFired = 0;
        for (int frame = 0; frame < 10; frame++)
        {
            Engine.Frame();
            if (once.CheckTime()) onceFired++;
            if (repeat.CheckTime()) repeatFired++;
        }
        Assert.Equal(1, onceFired);
        Assert.False(once.IsOpenTimer);
        // 1 ms is shorter than a frame, yet it fires once a frame.
        Assert.Equal(10, repeatFired);
        repeat.StopTimer();
        Engine.Frame();
        Assert.False(repeat.CheckTime());
    }
}
