// Stand-in for the game's world as the script hook shows it: the player, its character and
// vehicles, and the keys held down. The example or a test sets it before each frame.
using System.Collections.Generic;
using System.Windows.Forms;

namespace GTA
{
    public static class Game
    {
        public static Player Player { get; } = new Player();

        /// <summary>The keys held down this frame.</summary>
        public static HashSet<Keys> HeldKeys { get; } = new HashSet<Keys>();

        public static bool IsKeyPressed(Keys key)
        {
            return HeldKeys.Contains(key);
        }
    }

    public class Player
    {
        public Ped Character { get; } = new Ped();

        public Vehicle LastVehicle => Character.LastVehicle;
    }

    public abstract class Entity
    {
        /// <summary>Metres per second.</summary>
        public float Speed { get; set; }
    }

    public class Ped : Entity
    {
        private Vehicle seat;

        public Vehicle LastVehicle { get; private set; }

        public bool IsInVehicle()
        {
            return seat != null;
        }

        /// <summary>Seats the ped in the vehicle, or puts it on foot when the vehicle is null.</summary>
        public void Sit(Vehicle vehicle)
        {
            seat = vehicle;
            if (vehicle != null)
            {
                LastVehicle = vehicle;
            }
        }
    }

    public class Vehicle : Entity
    {
        public float CurrentRPM { get; set; }
    }
}

namespace GTA.Math
{
    /// <summary>Here only so that a script's <c>using GTA.Math;</c> resolves.</summary>
    public struct Vector3
    {
    }
}
