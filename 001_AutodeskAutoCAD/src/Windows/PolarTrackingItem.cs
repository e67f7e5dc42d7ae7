/*
 * Holds one polar tracking angle, fixed at construction, and the menu text shown for it.
 * UpdateText rebuilds Header and Sample from the angle in either radians or the default format.
 * Both setters raise PropertyChanged only when the text differs, and IsChecked changes raise none.
 */
using Autodesk.AutoCAD.Runtime;
using System.ComponentModel;

namespace Autodesk.AutoCAD.Windows
{
    internal class PolarTrackingItem : INotifyPropertyChanged
    {
        public PolarTrackingItem(double value)
        {
            Value = value;
        }

        public string Header
        {
            get
            {
                return mHeader;
            }

            set
            {
                if (mHeader != value)
                {
                    mHeader = value;
                    Notify("Header");
                }
            }
        }

        public bool IsChecked { get; set; }

        public string Sample
        {
            get
            {
                return mSample;
            }
            set
            {
                if (mSample != value)
                {
                    mSample = value;
                    Notify("Sample");
                }
            }
        }

        public double Value { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public void UpdateText(bool useRadians, int precision)
        {
            if (useRadians)
            {
                // In radians only the angle itself is shown, with 15 as the precision argument,
                // and the sample of multiples is cleared.
                Header = Converter.AngleToString(Value, AngularUnitFormat.Radians, 15);
                Sample = "";
            }
            else
            {
                Header = Converter.AngleToString(Value);

                // With precision above 3 the sample is left out; otherwise it lists the double,
                // triple and quadruple of the angle, so a 15-degree item shows 30, 45 and 60
                // degrees after its header.
                Sample = (precision > 3) ? "" : string.Format(", {0}, {1}, {2}...", Converter.RawAngleToString(Value * 2), Converter.RawAngleToString(Value * 3),
                    Converter.RawAngleToString(Value * 4));
            }
        }

        protected void Notify(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private string mHeader = "";
        private string mSample = "";
    }
}
