/*
 * Describes a dye by name, coefficient, wavelength, unit, two correction values, and lock, active,
 * default and sequence settings.
 */
using Prism.Mvvm;
using System;

namespace Pegasus.Client.Core.ViewObjects
{
    public class Dye : BindableBase
    {
        /// <summary>
        /// Each new dye gets a fresh Guid and the unit pmol/μL, and starts active, unlocked, not
        /// default and at sequence 0. All properties are plain, raising no change notification.
        /// </summary>
        public Dye() 
        {
            this.Id = Guid.NewGuid();
            this.Unit = "pmol/μL";
            this.IsLocked = false;
            this.IsActive = true;
            this.IsDefault = false;
            this.Sequence = 0;
      }

        public Guid Id { get; set; }   
        public string Name { get; set; }
        public double Coefficient { get; set; }
        public int WaveLength { get; set; }
        public string Unit { get;set; }
        public double Correction260 { get; set; }
        public double Correction280 { get; set; }
        public bool IsLocked { get; set; }
        public bool IsActive { get; set; }
        public bool IsDefault { get; set; }
        public int Sequence { get; set; }

        

    }
}
