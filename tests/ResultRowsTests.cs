/*
 * Checks smaller view objects: chemometric result rounding, averaging of standard absorbances,
 * kinetics stage duration and its round trip to storage, and the change notices of wavelength,
 * column and nucleic acid rows. Notices records property names in the order they are raised, so
 * tests can assert both which notices fire and their order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DataStorage.SharedObjects;
using DataStorage.SharedObjects_S;
using Xunit;

namespace Pegasus.Client.Core.ViewObjects.Tests
{
    public class ResultRowsTests
    {
        private static List<string> Notices(INotifyPropertyChanged source)
        {
            var names = new List<string>();
            // The handler is attached before any change, and the returned list keeps filling as
            // notices arrive.
            source.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            return names;
        }

        [Fact]
        public void ChemometricResultsAreRoundedPerComponentInMethodOrder()
        {
            var data = new ChemometricSpectralData { MethodParametersInfo = new ChemometricMethodParametersInfo() };
            data.MethodParametersInfo.QuantComponentList.Add(new QuantComponent { ComponentName = "Glucose", DecimalPoints = 2 });
            data.MethodParametersInfo.QuantComponentList.Add(new QuantComponent { ComponentName = "Missing", DecimalPoints = 1 });
            data.MethodParametersInfo.QuantComponentList.Add(new QuantComponent { ComponentName = "Flag", DecimalPoints = 1 });
            // Glucose is added twice, and the expected values show the later value wins, rounded
            // to two decimals.
            data.AddResult("Glucose", 9.0);
            data.AddResult("Glucose", 1.23456);
            data.AddResult("Flag", "n/a");

            // Values come out in QuantComponentList order. A component with no result gives 0, and
            // a non-numeric result passes through unchanged.
            data.PopulateQuantResultValues();

            Assert.Equal(new object[] { 1.23, 0d, "n/a" }, data.QuantResultValues);
        }

        [Fact]
        public void AverageAbsorbanceIsTakenOverReplicates()
        {
            var standard = new StandardDataInfo();
            // With no replicates the average is 0.
            standard.CalculateAverageAbsorbance();
            Assert.Equal(0, standard.AverageAbsorbance);

            standard.ReplicateAbsorbances.AddRange(new[] { 0.2, 0.4, 0.6 });
            standard.CalculateAverageAbsorbance();
            // (0.2 + 0.4 + 0.6) / 3 = 0.4, compared to 12 decimals to allow for floating error.
            Assert.Equal(0.4, standard.AverageAbsorbance, 12);

            // A null list leaves the previous average in place.
            standard.ReplicateAbsorbances = null;
            standard.CalculateAverageAbsorbance();
            Assert.Equal(0.4, standard.AverageAbsorbance, 12);
        }

        [Fact]
        public void KineticsStageDurationFollowsItsPartsAndRoundTrips()
        {
            // The stored Duration of 99 is ignored. 1.004 + 0.5 × 10 = 6.004, and the expected 6
            // shows the sum is rounded.
            var stage = new KineticsStageObservable(new KineticsStage { Delay = 1.004f, IntervalTime = 0.5f, NumberOfIntervals = 10, Duration = 99 });
            Assert.Equal(6f, stage.Duration);

            var notices = Notices(stage);
            // Changing Delay raises Delay and then Duration, and the new duration is 2 + 0.5 × 10
            // = 7.
            stage.Delay = 2;
            Assert.Equal(new[] { "Delay", "Duration" }, notices);
            Assert.Equal(7f, stage.Duration);

            var stored = stage.ToKineticsStage();
            Assert.Equal(new object[] { 2f, 0.5f, 10, 7f }, new object[] { stored.Delay, stored.IntervalTime, stored.NumberOfIntervals, stored.Duration });
        }

        [Fact]
        public void WavelengthEntriesRaiseTheirNotices()
        {
            var entry = new WavelengthContainer();
            var notices = Notices(entry);

            // Setting Hz also sets TbValue, but setting TbValue leaves Hz at 260. The three
            // notices are expected in this order.
            entry.Hz = 260;
            Assert.Equal(260, entry.TbValue);
            entry.TbValue = 280;
            Assert.Equal(260, entry.Hz);
            entry.IsFocus = true;
            Assert.Equal(new[] { "Hz", "TbValue", "IsFocus" }, notices);

            var monitor = new KineticsWavelengthToMonitor();
            var monitorNotices = Notices(monitor);
            monitor.Wavelength = 340;
            Assert.Equal(new[] { "Wavelength" }, monitorNotices);
        }

        [Fact]
        public void RowsRaiseNoticesOnlyWhenAValueChanges()
        {
            var column = new DynamicColumn();
            var notices = Notices(column);
            // The second assignment of the same value raises no notice.
            column.IsChecked = true;
            column.IsChecked = true;
            column.Order = 2;
            Assert.Equal(new[] { "IsChecked", "Order" }, notices);

            var row = new NucleicAcidSpectralData();
            var rowNotices = Notices(row);
            row.Contaminants = "Phenol";
            // A null assignment still raises a notice, since the row derives a value for it.
            row.CorrectedConc = null;
            Assert.Equal(new[] { "Contaminants", "CorrectedConc" }, rowNotices);
            Assert.Equal("Pedestal", row.Location);
        }
    }
}
