using System;
using System.Drawing;

namespace SABS2.Entities
{
    /// <summary>
    /// Ein Anzeigetext mit zugehöriger Farbe.
    /// </summary>
    public class Stundenanzeige
    {
        public Stundenanzeige(String _Text, Color _Farbe)
        {
            this.Text = _Text;
            this.Farbe = _Farbe;
        }

        public String Text { get; set; }
        public Color Farbe { get; set; }

        public override string ToString()
        {
            return this.Text;
        }

       

        /// <summary>
        /// Kurzzeichen, das aus der Farbe abgeleitet wird: Rot = F, Gelb = E, Grün = S
        /// </summary>
        public String Klartext
        {
            get
            {
                String k = "";
                if (Farbe == Color.Red)
                {
                    k = "F";
                }
                if (Farbe == Color.Yellow)
                {
                    k = "E";
                }
                if (Farbe == Color.Green)
                {
                    k = "S";
                }
                return k;
            }
        }
    }
}
