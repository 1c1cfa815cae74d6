// Stand-in for the game's renderer: each Draw prints one line naming what it draws and where.
using System;
using System.Drawing;
using System.Globalization;

namespace GTA
{
    public class UISprite
    {
        private readonly string dictionary;
        private readonly string name;
        private readonly Size size;
        private readonly Point position;

        public UISprite(string dictionary, string name, Size size, Point position)
        {
            this.dictionary = dictionary;
            this.name = name;
            this.size = size;
            this.position = position;
        }

        public void Draw()
        {
            Console.WriteLine("sprite {0}/{1} {2}x{3} at {4},{5}", dictionary, name, size.Width, size.Height, position.X, position.Y);
        }
    }

    public class UIText
    {
        private readonly string caption;
        private readonly Point position;
        private readonly float scale;

        public UIText(string caption, Point position, float scale)
        {
            this.caption = caption;
            this.position = position;
            this.scale = scale;
        }

        public void Draw()
        {
            Console.WriteLine("text \"{0}\" at {1},{2} scale {3}", caption, position.X, position.Y, scale.ToString(CultureInfo.InvariantCulture));
        }
    }
}
