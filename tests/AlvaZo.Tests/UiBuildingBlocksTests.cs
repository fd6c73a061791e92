using System;
using System.Drawing;
using AlvaZo;
using Xunit;

namespace AlvaZo.Tests
{
    // The waveform pacing of the live panels (WaveformHelper, through UIHelper.HandleWaveformHelperUpdates as
    // their waves timers call it) and the placing of wave points (WaveformCoordinatesHelper, UIHelper.ResetWavePoints).
    public class UiBuildingBlocksTests
    {
        private static WaveformHelper HelperLastDrawnAgo(int milliseconds, uint panelWidth = 410u)
        {
            WaveformHelper helper = new WaveformHelper(panelWidth, 82f, 410f);
            helper.lastDrawTime = (Environment.TickCount & Int32.MaxValue) - milliseconds;
            return helper;
        }

        private static void Tick(WaveformHelper helper)
        {
            helper.UpdateWaveformTimePercent();
            helper.UpdateWaveformPointsToDraw();
        }

        [Fact]
        public void ATickDrawsThePointsDueSinceTheLastDraw()
        {
            WaveformHelper helper = HelperLastDrawnAgo(500);
            float lastX = 5;

            UIHelper.HandleWaveformHelperUpdates(ref helper, 0, ref lastX, 410u, 82);

            Assert.InRange(helper.pointsToDraw, 41, 42);    // half a second at 82 points per second
            Assert.Equal(5f, lastX);
        }

        [Fact]
        public void PointsAlreadyDrawnThisSecondAreNotDrawnAgain()
        {
            WaveformHelper helper = HelperLastDrawnAgo(500);
            Tick(helper);
            helper.lastDrawTime = (Environment.TickCount & Int32.MaxValue) - 250;

            Tick(helper);

            Assert.InRange(helper.pointsToDraw, 20, 21);    // 61 due after 750 ms, 41 of them drawn
        }

        [Fact]
        public void AFullSecondDrawnStartsTheCountAgain()
        {
            WaveformHelper helper = HelperLastDrawnAgo(1000);

            Tick(helper);

            Assert.InRange(helper.pointsToDraw, 82, 83);
            Assert.Equal(0, helper.totalDrawn);
            Assert.Equal(0, helper.totalDrawTime);
        }

        [Fact]
        public void ANewHelperHasNoBacklogToDraw()
        {
            WaveformHelper helper = null;
            float lastX = 5;

            UIHelper.HandleWaveformHelperUpdates(ref helper, 0, ref lastX, 50u, 10);

            Assert.InRange(helper.pointsToDraw, 0, 1);
        }

        [Fact]
        public void TheSweepStartsAgainAtTheLeftWhenTheNextPointsPassTheEndOfTheBuffer()
        {
            WaveformHelper helper = HelperLastDrawnAgo(100, 205u);    // about 8 points due
            float lastX = 5;

            UIHelper.HandleWaveformHelperUpdates(ref helper, 405, ref lastX, 410u, 82);

            Assert.Equal(410u, helper.panelWidth);
            Assert.Equal(1f, helper.xStep);
            Assert.Equal(0f, lastX);
        }

        [Fact]
        public void WavePointsContinueFromTheLastPointAndWrapAtTheRightEdge()
        {
            WaveformCoordinatesHelper coords = new WaveformCoordinatesHelper { X = 100, floatX = 100, lastX = 100, lastY = 7 };

            PointF[] points = UIHelper.ResetWavePoints(coords, 10, 400, 200);

            Assert.Equal(2f, coords.xStep);
            Assert.Equal(new PointF(100, 7), points[0]);

            coords.X = 385;    // 10 more points of 2 pixels pass 400
            points = UIHelper.ResetWavePoints(coords, 10, 400, 200);

            Assert.Equal(0f, coords.floatX);
            Assert.Equal(new PointF(0, 7), points[0]);
        }
    }
}
