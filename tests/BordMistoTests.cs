using GTA;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The stand-in's world and standard output are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Speedo.Tests
{
    public class BordMistoTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh script and car, but
        /// Game's static player and held keys carry over from test to test.
        /// </summary>
        private readonly BordMisto script = new BordMisto();
        private readonly Vehicle car = new Vehicle();

        /// <summary>Sets the world as the host would, raises one Tick and returns the lines drawn.</summary>
        private string[] Frame(bool inCar, float speed = 0f, float rpm = 0f, Keys key = Keys.None)
        {
            car.Speed = speed;
            car.CurrentRPM = rpm;
            Game.Player.Character.Sit(inCar ? car : null);
            Game.HeldKeys.Clear();
            // With the default Keys.None the set holds only None, which these tests use to mean
            // that no key is held.
            Game.HeldKeys.Add(key);
            var drawn = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(drawn);
            try
            {
                script.RaiseTick();
            }
            finally
            {
                // Restoring output even when Tick throws keeps later tests from writing into a
                // discarded writer.
                Console.SetOut(console);
            }
            return drawn.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void InVehicleDrawsTheGaugeInLayersAndOnFootNothing()
        {
            Assert.Equal(new[]
            {
                "sprite AMG/background 200x200 at 1060,528",
                "sprite AMG/skeleton 200x200 at 1060,528",
                "sprite AMG/comfort 200x200 at 1060,528",
                "text \"72\" at 1148,668 scale 0.5",
                "sprite AMG/needle3k 200x200 at 1060,528",
            }, Frame(true, 20f, 0.5f));
            // On foot, nothing is drawn, even though the car still has speed and revs.
            Assert.Empty(Frame(false, 20f, 0.5f));
        }

        [Fact]
        public void SpeedIsShownInWholeKilometresPerHour()
        {
            // The readout is the speed times 3.6, truncated: 20 m/s gives 72, and 25.27 m/s gives
            // 90.972, shown as 90 rather than 91.
            Assert.Contains("text \"72\" at 1148,668 scale 0.5", Frame(true, 20f, 0.5f));
            Assert.Contains("text \"90\" at 1148,668 scale 0.5", Frame(true, 25.27f, 0.5f));
        }

        /// <summary>
        /// Below 0.2 no needle is drawn. 0.2 gives the lowest needle, 0.95 an intermediate one, and
        /// 1 the top one.
        /// </summary>
        [Theory]
        [InlineData(0.19f, null)]
        [InlineData(0.2f, "needle0k")]
        [InlineData(0.95f, "needle7")]
        [InlineData(1f, "needle8k")]
        public void NeedleFollowsTheRevBands(float rpm, string needle)
        {
            string[] needles = Frame(true, 0f, rpm).Where(line => line.StartsWith("sprite AMG/needle")).ToArray();
            Assert.Equal(needle == null ? new string[0] : new[] { "sprite AMG/" + needle + " 200x200 at 1060,528" }, needles);
        }

        [Fact]
        public void NumPadKeysStepTheDrivingModeWithinComfortToSportPlus()
        {
            string Mode(Keys key)
            {
                Thread.Sleep(300);
                // Index 2 is the third layer, the mode sprite, as the first test's order shows.
                return Frame(true, 0f, 0.5f, key)[2];
            }

            // Each frame draws the mode from before its own key is applied. The first NumPad8
            // frame draws comfort and then steps to sport. sport+ holds at the top, and NumPad5
            // stops at comfort.
            Assert.Equal(
                new[] { "comfort", "sport", "sport+", "sport+", "sport+", "sport", "comfort", "comfort" }
                    .Select(mode => "sprite AMG/" + mode + " 200x200 at 1060,528"),
                new[] { Keys.NumPad8, Keys.NumPad8, Keys.NumPad8, Keys.None, Keys.NumPad5, Keys.NumPad5, Keys.NumPad5, Keys.None }
                    .Select(Mode).ToArray());

            // A held key steps once per 300 ms, and the frame that steps is not held up.
            var clock = System.Diagnostics.Stopwatch.StartNew();
            Frame(true, 0f, 0.5f, Keys.NumPad8);
            Frame(true, 0f, 0.5f, Keys.NumPad8);
            // Both frames finish within 300 ms, so the frame that steps does not wait out the
            // interval.
            Assert.InRange(clock.ElapsedMilliseconds, 0, 299);
            // Only the first of the two quick NumPad8 frames stepped, from comfort to sport.
            Assert.Equal("sprite AMG/sport 200x200 at 1060,528", Frame(true, 0f, 0.5f)[2]);
        }
    }
}
