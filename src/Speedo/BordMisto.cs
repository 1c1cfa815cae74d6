/*
 * Draws a speedometer overlay on each game tick while the player is in a vehicle. It draws dial
 * sprites from the "AMG" texture dictionary, a sprite for the current driving mode, the speed in
 * km/h as text and a needle sprite chosen from engine RPM. The driving mode is kept between ticks;
 * NumPad8 and NumPad5 step it within 1 to 3, and nextstep spaces those steps in time. The sprites
 * and text are built anew on each tick they are drawn, so nothing appears on a tick where the
 * vehicle check fails.
 */
using GTA;
using System;
using System.Windows.Forms;
using GTA.Math;
using GTA.Native;
using System.Drawing;

namespace Speedo
{
    public class BordMisto : Script
    {
        /// <summary>
        /// Main_tick assigns these sprite fields just before drawing them, and no later tick reads
        /// the values back.
        /// </summary>
        private UISprite background;
        private UISprite skeleton;
        private UISprite needle;
        private UISprite comfort;
        private UISprite sport;
        private UISprite sportplus;
        private UISprite race;

        private UIText kmh;

        /// <summary>
        /// speed holds the value returned by GET_ENTITY_SPEED, and kiloperh is that value times
        /// 3.6.
        /// </summary>
        private float speed;
        private float kiloperh;

        /// <summary>
        /// 1 selects the "comfort" sprite, 2 selects "sport" and 3 selects "sport+". The bounds
        /// checks on the key presses keep the value within 1 to 3.
        /// </summary>
        private int drivingmode;
        /// <summary>
        /// The default value is DateTime.MinValue, so the first press steps at once. Both keys
        /// share this time, so a step up also holds back a step down for 300 ms.
        /// </summary>
        private DateTime nextstep;


        /// <summary>
        /// Hooking Tick runs Main_tick on every game tick, and the gauge starts in mode 1.
        /// </summary>
        public BordMisto()
        {
            Tick += Main_tick;
            KeyUp += Main_keyup;

            drivingmode = 1;
        }
          
        private void Main_tick(object sender, EventArgs e)
        {
            // All drawing and all key polling sit inside this check, so the mode keys do nothing
            // on foot.
            if (Game.Player.Character.IsInVehicle())
            {
                // Every dial, mode and needle sprite uses the same 200x200 size and the same
                // point, so their images line up on one square.
                background = new UISprite("AMG", "background", new System.Drawing.Size(200, 200), new Point(1060, 528));
                background.Draw();

                skeleton = new UISprite("AMG", "skeleton", new System.Drawing.Size(200, 200), new Point(1060, 528));
                skeleton.Draw();




                
                    // The three mode checks are independent, and a value outside 1 to 3 would draw
                    // no mode sprite.
                    if (drivingmode == 1)
                    {
                        comfort = new UISprite("AMG", "comfort", new System.Drawing.Size(200, 200), new Point(1060, 528));
                        comfort.Draw();
                    }
                    if (drivingmode == 2)
                    {
                        sport = new UISprite("AMG", "sport", new System.Drawing.Size(200, 200), new Point(1060, 528));
                        sport.Draw();
                    }
                    if (drivingmode == 3)
                    {
                        sportplus = new UISprite("AMG", "sport+", new System.Drawing.Size(200, 200), new Point(1060, 528));
                        sportplus.Draw();
                    }


                    // The mode sprite has already been drawn by this point, so a step made here
                    // shows from the next tick.
                    if (Game.IsKeyPressed(Keys.NumPad8))
                    {
                    if (drivingmode < 3 && DateTime.UtcNow >= nextstep)
                        {
                        
                        drivingmode++;
                        // IsKeyPressed reports a held key, not a single press. Letting the mode
                        // step again only 300 ms later makes a held key step it about once per
                        // 300 ms instead of once per tick, while every tick still draws the gauge.
                        nextstep = DateTime.UtcNow.AddMilliseconds(300);
                    } 
                    }
                    if (Game.IsKeyPressed(Keys.NumPad5))
                    {
                    if (drivingmode > 1 && DateTime.UtcNow >= nextstep)
                    {
                        
                        drivingmode--;
                        nextstep = DateTime.UtcNow.AddMilliseconds(300);
                    }
                    }



                










                // The speed is in metres per second.
                speed = Function.Call<float>(Hash.GET_ENTITY_SPEED, Game.Player.LastVehicle);

                // Example: 27.9 m/s times 3.6 gives 100.44, and the int cast below truncates this
                // to 100, shown as "100".
                kiloperh = speed * 3.6f;

                // Concatenating with "" turns the truncated integer into the label string.
                kmh = new UIText("" + (int)kiloperh, new Point(1148, 668), 0.5f);
                kmh.Draw();



            // Each RPM band is 0.05 wide, with the lower bound included and the upper bound
            // excluded, so at most one needle is drawn per tick. Below 0.2 no needle is drawn. As
            // RPM rises, the names alternate between "needleNk" and "needleN". For example, 0.62
            // gives needle4k and 0.67 gives needle4.
            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.2f && (Game.Player.Character.LastVehicle.CurrentRPM < 0.25f) )
            {
                needle = new UISprite("AMG", "needle0k", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.25f && Game.Player.Character.LastVehicle.CurrentRPM < 0.3f)
            {
                needle = new UISprite("AMG", "needle0", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.3f && Game.Player.Character.LastVehicle.CurrentRPM < 0.35f)
            {
                needle = new UISprite("AMG", "needle1k", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.35f && Game.Player.Character.LastVehicle.CurrentRPM < 0.4f)
            {
                needle = new UISprite("AMG", "needle1", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.4f && Game.Player.Character.LastVehicle.CurrentRPM < 0.45f)
            {
                needle = new UISprite("AMG", "needle2k", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.45f && Game.Player.Character.LastVehicle.CurrentRPM < 0.5f)
            {
                needle = new UISprite("AMG", "needle2", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.5f && Game.Player.Character.LastVehicle.CurrentRPM < 0.55f)
            {
                needle = new UISprite("AMG", "needle3k", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.55f && Game.Player.Character.LastVehicle.CurrentRPM < 0.6f)
            {
                needle = new UISprite("AMG", "needle3", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.6f && Game.Player.Character.LastVehicle.CurrentRPM < 0.65f)
            {
                needle = new UISprite("AMG", "needle4k", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.65f && Game.Player.Character.LastVehicle.CurrentRPM < 0.7f)
            {
                needle = new UISprite("AMG", "needle4", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.7f && Game.Player.Character.LastVehicle.CurrentRPM < 0.75f)
            {
                needle = new UISprite("AMG", "needle5k", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.75f && Game.Player.Character.LastVehicle.CurrentRPM < 0.8f)
            {
                needle = new UISprite("AMG", "needle5", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.8f && Game.Player.Character.LastVehicle.CurrentRPM < 0.85f)
            {
                needle = new UISprite("AMG", "needle6k", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.85f && Game.Player.Character.LastVehicle.CurrentRPM < 0.9f)
            {
                needle = new UISprite("AMG", "needle6", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.9f && Game.Player.Character.LastVehicle.CurrentRPM < 0.95f)
            {
                needle = new UISprite("AMG", "needle7k", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            // The upper bound of 1 is excluded here, which leaves exactly 1 for the check below.
            if (Game.Player.Character.LastVehicle.CurrentRPM >= 0.95f && Game.Player.Character.LastVehicle.CurrentRPM < 1f)
            {
                needle = new UISprite("AMG", "needle7", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }

            // Only an RPM exactly equal to 1 selects needle8k.
            if (Game.Player.Character.LastVehicle.CurrentRPM == 1f)
            {
                needle = new UISprite("AMG", "needle8k", new System.Drawing.Size(200, 200), new Point(1060, 528));
                needle.Draw();
            }


                



            }
        }
        /// <summary>
        /// The body has no statements, because the mode keys are polled with IsKeyPressed inside
        /// Main_tick.
        /// </summary>
        private void Main_keyup(object sender, KeyEventArgs e)
        {

        }
    }
}
