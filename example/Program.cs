using GTA;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Speedo.Example
{
    /// <summary>
    /// Does the host's part for BordMisto: constructs it, then for each line of standard input sets
    /// the stand-in world and raises Tick once. A line is "foot", or "car SPEED RPM [KEY...]" with
    /// the speed in metres per second and the keys held down that frame.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var script = new BordMisto();
            var car = new Vehicle();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                Game.HeldKeys.Clear();
                if (words[0] == "car")
                {
                    car.Speed = float.Parse(words[1], CultureInfo.InvariantCulture);
                    car.CurrentRPM = float.Parse(words[2], CultureInfo.InvariantCulture);
                    for (int i = 3; i < words.Length; i++)
                    {
                        Game.HeldKeys.Add((Keys)Enum.Parse(typeof(Keys), words[i]));
                    }
                    Game.Player.Character.Sit(car);
                }
                else
                {
                    Game.Player.Character.Sit(null);
                }
                Console.WriteLine("> " + line);
                script.RaiseTick();
            }
        }
    }
}
