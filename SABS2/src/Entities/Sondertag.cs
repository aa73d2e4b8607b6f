/*
 * A special day with an info text. Datum is the primary key, so each distinct DateTime value, time
 * included, can hold only one entry.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class Sondertag : INotifyPropertyChanged
    {
        [Key]
        public DateTime Datum { get; set; }
        public string Info { get; set; }
        public Sondertag(DateTime _Datum, string _Info)
        {
            Datum = _Datum;
            Info = _Info;
            OnPropertyChanged("Sondertag");
        }
        public Sondertag()
        {
            OnPropertyChanged("Sondertag");
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the event into a local before the null check, so a handler removed in between is
        /// never invoked as null.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
