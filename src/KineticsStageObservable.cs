/*
 * Bindable form of a KineticsStage. It copies delay, interval time and interval count from a
 * stage, recomputes the total duration from them on every read, and writes all four back through
 * ToKineticsStage.
 */
using DataStorage.SharedObjects_S;
using Prism.Mvvm;
using System;

namespace Pegasus.Client.Core.ViewObjects
{
    public class KineticsStageObservable : BindableBase
    {
        private float _delay;
        /// <summary>
        /// Changing Delay, IntervalTime or NumberOfIntervals always raises Duration as well, even
        /// when the value did not change, so a bound duration display refreshes.
        /// </summary>
        public float Delay
        {
            get { return this._delay; }
            set { this.SetProperty(ref this._delay, value);
                this.RaisePropertyChanged("Duration");
            }
        }

        private float _intervalTime;

        public float IntervalTime
        {
            get { return _intervalTime; }
            set { this.SetProperty(ref this._intervalTime, value);
                this.RaisePropertyChanged("Duration");
            }
        }


        private int _numberOfIntervals;

        public int NumberOfIntervals
        {
            get { return _numberOfIntervals; }
            set { this.SetProperty(ref this._numberOfIntervals, value);
                this.RaisePropertyChanged("Duration"); 
            }
        }

        private float _duration;

        public float Duration
        {
            get
            {
                // Each input is rounded to two places before the product. Example: Delay 2.004,
                // IntervalTime 1.506 and 3 intervals give 2.0 + 1.51 × 3 = 6.53.
                this._duration = (float)Math.Round(this.Delay, 2) + (float)Math.Round(this.IntervalTime, 2) * this.NumberOfIntervals;
                return this._duration; 
            }
            // A value assigned here is replaced by the computed one on the next read.
            set { this.SetProperty(ref this._duration, value);
            }
        }

        public KineticsStageObservable()
        {
        }

        public KineticsStageObservable(KineticsStage kineticsStage)
        {
            this.Delay = kineticsStage.Delay;
            this.IntervalTime = kineticsStage.IntervalTime;
            this.NumberOfIntervals = kineticsStage.NumberOfIntervals;
            // The stage's stored Duration lasts only until Duration is next read, which recomputes
            // it from the three copied inputs.
            this.Duration = kineticsStage.Duration;
        }

        /// <summary>
        /// Duration is read through its getter, so the stage receives the recomputed value.
        /// </summary>
        public KineticsStage ToKineticsStage()
        {
            return new KineticsStage() { Delay = this.Delay, IntervalTime = this.IntervalTime, NumberOfIntervals = this.NumberOfIntervals,
                Duration = this.Duration
            };
        }

    }
}
