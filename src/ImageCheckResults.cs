/*
 * Judges image-capture diagnostic readings, given as string key/value pairs, against limit ranges
 * and lists the checks that failed. SetResults first has ExtractLimitsFromResults overwrite the
 * limit arrays from limit keys in the same dictionary. It then matches each reading key by
 * case-insensitive substring, parses it, tests it with DoesItPass, sets the value and pass
 * properties and adds an ImageCheckResultEnum entry on failure. A nested serialized dictionary is
 * evaluated by recursion, and a tally of recognised readings fails the whole result when under
 * five. Limits are stored on the instance, so those read by one call stay for later calls.
 */
using NServiceKit.Text;
using System;
using System.Collections.Generic;


namespace Pegasus.Client.Core.ViewObjects
{
    public class ImageCheckResults
    {
        /// <summary>
        /// The value and pass pairs keep their defaults, 0 and false, when no matching reading is
        /// present, so an absent reading reads as failed.
        /// </summary>
        public float Sharpness { get; private set; }
        public bool SharpnessPass { get; private set; }
        public int BackgroundExposure { get; private set; }
        public bool BackgroundExposurePass { get; private set; }
        public float BackgroundQuality { get; private set; }
        public bool BackgroundQualityPass { get; private set; }
        public int EdgesDetected { get; private set; }
        public bool EdgesDetectedPass { get; private set; }
        /// <summary>
        /// CompletionCodePass is the overall verdict, not only the completion code's: every failed
        /// reading and a short reading tally also clear it.
        /// </summary>
        public bool CompletionCodePass { get; private set; }
        /// <summary>
        /// Set when the completion code mentions BrokenColumn; that case leaves the overall verdict
        /// untouched.
        /// </summary>
        public bool BrokenColumnDetected { get; private set; }

        /// <summary>
        /// Default limits stored as [min, max], both inclusive. They are public and are overwritten
        /// in place by ExtractLimitsFromResults. float.MaxValue and float.MinValue leave sharpness
        /// without a practical upper bound and background quality without a lower one.
        /// </summary>
        public float[] SHARPNESS = new float[2] { 2.5f, float.MaxValue };
        public float[] BKGQUALITY = new float[2] { float.MinValue, 9 };
        public int[] BKGEXPOSURE = new int[2] { 80, 215 };
        /// <summary>
        /// Equal bounds mean the edge count must be exactly 4 under the defaults.
        /// </summary>
        public int[] EDGES = new int[2] { 4, 4 };
        private List<ImageCheckResultEnum> _checkResultsEnumList = new List<ImageCheckResultEnum>();
        /// <summary>
        /// SetResults replaces this list with a new instance, so a reference taken before a call
        /// does not see that call's results.
        /// </summary>
        public List<ImageCheckResultEnum> CheckResultsEnumList
        {
            get
            {
                return _checkResultsEnumList;
            }
        }

        /// <summary>
        /// Leaves every reading at 0, every flag false and the failure list empty.
        /// </summary>
        public ImageCheckResults()
        {
        }

        public ImageCheckResults(Dictionary<string, string> results)
        {
            SetResults(results);
        }



        /// <summary>
        /// Tests a value against an inclusive range. An empty array fails everything, a one-element
        /// array requires an exact match, and a longer array uses only its first two entries.
        /// Example: sharpness 2.4 against {2.5, MaxValue} fails as below the minimum, while
        /// background quality 9 against {MinValue, 9} passes.
        /// </summary>
        private bool DoesItPass(float Value, float[] minmax)
        {
            bool pass = true;
            if (minmax.Length == 0)
            {
                return false;
            }
            else if (minmax.Length == 1)
            {
                float limit = minmax[0];
                minmax = new float[2];
                minmax[0] = limit;
                minmax[1] = limit;
            }
            if (Value < minmax[0])
            {
                pass = false;
            }
            else if (Value > minmax[1])
            {
                pass = false;
            }
            return pass;
        }

        /// <summary>
        /// Applies the same rule to integer limits, with the reading widened to float before
        /// comparison.
        /// </summary>
        private bool DoesItPass(float Value, int[] minmax)
        {

            bool pass = true;
            if (minmax.Length == 0)
            {
                return false;
            }
            else if (minmax.Length == 1)
            {
                int limit = minmax[0];
                minmax = new int[2];
                minmax[0] = limit;
                minmax[1] = limit;
            }
            if (Value < minmax[0])
            {
                pass = false;
            }
            else if (Value > minmax[1])
            {
                pass = false;
            }
            return pass;
        }

        /// <summary>
        /// Resets the failure list and the overall verdict, then evaluates the whole dictionary.
        /// Readings from an earlier call that this dictionary lacks keep their old values and pass
        /// flags.
        /// </summary>
        public void SetResults(Dictionary<string, string> results)
        {
            _checkResultsEnumList = new List<ImageCheckResultEnum>();

            // Tallies recognised readings: +1 for each completion code, sharpness, edge,
            // background deviation or background average key, +5 for a nested block, and −5 for
            // each error key; a final tally below 5 fails the result.
            int resultcount = 0;
            this.CompletionCodePass = true;

            // Limits are read before any reading is judged, so a limit key enumerated after its
            // reading still applies.
            ExtractLimitsFromResults(results);

            foreach (KeyValuePair<string, string> r in results)
            {

                // A nested serialized dictionary is evaluated by a recursive call, which judges its
                // own count of readings; its failures are added to those gathered before it.
                if (r.Key == "DiagnosticsImageData")
                {
                    // The nested value is parsed with NServiceKit's TypeSerializer. Only the
                    // failure list and the verdict are saved around the recursive call, so
                    // readings in the nested block overwrite value and pass properties set
                    // earlier.
                    Dictionary<string, string> dict = TypeSerializer.DeserializeFromString<Dictionary<string, string>>(r.Value);
                    List<ImageCheckResultEnum> gathered = _checkResultsEnumList;
                    bool gatheredPass = this.CompletionCodePass;
                    SetResults(dict);
                    // Failures already gathered are not added again, and the gathered list is then
                    // restored as the instance's list.
                    gathered.AddRange(_checkResultsEnumList.FindAll(c => !gathered.Contains(c)));
                    _checkResultsEnumList = gathered;
                    this.CompletionCodePass = this.CompletionCodePass && gatheredPass;
                    // The nested block adds five to this level's tally regardless of its contents.
                    resultcount = resultcount + 5;
                }
                else if (r.Key.ToUpperInvariant().Contains("ImageCapture.CompletionCode".ToUpperInvariant()) || r.Key.ToUpperInvariant().Contains("CompletionCode".ToUpperInvariant()))
                {
                    resultcount = resultcount + 1;
                    // A value mentioning BrokenColumn only sets the flag. Any other value clears
                    // the overall verdict, even one that maps to none of the failure entries
                    // below.
                    if (r.Value.ToUpperInvariant().Contains("BrokenColumn".ToUpperInvariant()))
                    {
                        this.BrokenColumnDetected = true;
                    }
                    else
                    {
                        this.CompletionCodePass = false;
                        this.BrokenColumnDetected = false;

                        // The value tests run in this order, case-insensitively, and stop at the
                        // first substring hit.
                        if (r.Value.ToUpperInvariant().Contains("OK".ToUpperInvariant()))
                        {
                            if (!_checkResultsEnumList.Contains(ImageCheckResultEnum.EmptyColumnDetectionFailed))
                                _checkResultsEnumList.Add(ImageCheckResultEnum.EmptyColumnDetectionFailed);
                        }
                        else if (r.Value.ToUpperInvariant().Contains("PoorBackground".ToUpperInvariant()))
                        {
                            if (!_checkResultsEnumList.Contains(ImageCheckResultEnum.BackgroundQualityFailed))
                                _checkResultsEnumList.Add(ImageCheckResultEnum.BackgroundQualityFailed);
                        }
                        else if (r.Value.ToUpperInvariant().Contains("Defective".ToUpperInvariant()))
                        {
                            if (!_checkResultsEnumList.Contains(ImageCheckResultEnum.NumberOfEdgesFailed))
                                _checkResultsEnumList.Add(ImageCheckResultEnum.NumberOfEdgesFailed);
                        }
                    }


                }
                else if (r.Key.ToUpperInvariant().Contains("Sharpness".ToUpperInvariant()) & !(r.Key.ToUpper().Contains("SharpnessMin".ToUpperInvariant()) | r.Key.ToUpper().Contains("SharpnessMax".ToUpperInvariant())))
                {

                    // Keys containing Sharpness but not SharpnessMin or SharpnessMax land here;
                    // the limit keys were already consumed by ExtractLimitsFromResults.
                    resultcount = resultcount + 1;
                    float sharp;
                   // An unparsable value makes TryParse yield 0, which fails the default minimum
                   // of 2.5. NumberStyles.Any with the invariant culture also accepts forms such
                   // as 3.1e0.
                   float.TryParse(r.Value.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out sharp);
                    Sharpness = sharp;
                    SharpnessPass = DoesItPass(this.Sharpness, SHARPNESS);
                    if (!this.SharpnessPass)
                    {
                        this.CompletionCodePass = false;
                        if (!_checkResultsEnumList.Contains(ImageCheckResultEnum.SharpnessFailed))
                            _checkResultsEnumList.Add(ImageCheckResultEnum.SharpnessFailed);
                    }


                }
                else if (r.Key.ToUpperInvariant().Contains("NumberOfDetectedHorizontalEdges".ToUpperInvariant()))
                {
                    resultcount = resultcount + 1;
                    int edges;
                    // Parsed with the current culture and integer style only, so a string such as
                    // 4.0 fails to parse and counts as 0 edges, failing the default exact-4 limit.
                    int.TryParse(r.Value.ToString(), out edges);
                    EdgesDetected = edges;
                    EdgesDetectedPass = DoesItPass(this.EdgesDetected, EDGES);
                    if (!this.EdgesDetectedPass)
                    {
                        this.CompletionCodePass = false;
                        if (!_checkResultsEnumList.Contains(ImageCheckResultEnum.NumberOfEdgesFailed))
                            _checkResultsEnumList.Add(ImageCheckResultEnum.NumberOfEdgesFailed);
                    }


                }
                else if (r.Key.ToUpperInvariant().Contains("GrayscaleBackgroundStdDev".ToUpperInvariant()))
                {
                    resultcount = resultcount + 1;
                    float qual;
                    // An unparsable deviation becomes 0, which passes the default limits because
                    // they have no practical lower bound.
                    float.TryParse(r.Value.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out qual);
                    this.BackgroundQuality = qual;
                    this.BackgroundQualityPass = DoesItPass(this.BackgroundQuality, BKGQUALITY);
                    if (!this.BackgroundQualityPass)
                    {
                        this.CompletionCodePass = false;
                        if (!_checkResultsEnumList.Contains(ImageCheckResultEnum.BackgroundQualityFailed))
                            _checkResultsEnumList.Add(ImageCheckResultEnum.BackgroundQualityFailed);
                    }

                }
                else if (r.Key.ToUpperInvariant().Contains("GrayscaleBackgroundAverage".ToUpperInvariant()))
                {
                    resultcount = resultcount + 1;
                    int exposure;
                    // Parsed like the edge count; an unparsable value becomes 0 and, under the
                    // default 80–215 range, is reported as under-exposed.
                    int.TryParse(r.Value.ToString(), out exposure);
                    this.BackgroundExposure = exposure;
                    this.BackgroundExposurePass = DoesItPass(this.BackgroundExposure, BKGEXPOSURE);
                    if (!this.BackgroundExposurePass)
                    {
                        this.CompletionCodePass = false;
                        // The direction of a failure is taken from the minimum. Example: 60
                        // against {80, 215} is under-exposed, while 230 is over-exposed.
                        if (exposure < BKGEXPOSURE[0])
                        {
                            if (!_checkResultsEnumList.Contains(ImageCheckResultEnum.BackgroundUnderExposed))
                                _checkResultsEnumList.Add(ImageCheckResultEnum.BackgroundUnderExposed);
                        }
                        else
                        {
                            if (!_checkResultsEnumList.Contains(ImageCheckResultEnum.BackgroundOverExposed))
                                _checkResultsEnumList.Add(ImageCheckResultEnum.BackgroundOverExposed);
                        }
                    }

                }

                else if (r.Key.ToUpperInvariant().Contains("ImageCapture.Error".ToUpperInvariant()) || r.Key.ToUpperInvariant().Contains("Error".ToUpperInvariant()))
                {
                    // Any key containing Error cancels five counted readings and adds DiagFailed
                    // once per such key, without a duplicate check. Example: the five usual
                    // readings plus one error key give a tally of 0, so the result fails.
                    resultcount = resultcount - 5;
                    _checkResultsEnumList.Add(ImageCheckResultEnum.DiagFailed);

                }


            }


            // This check runs after the loop, so an error key counts wherever it appears. The ROI
            // messages are looked up by exact key, with the prefixed key taking precedence over a
            // plain Error key. Their entries are added without checking for an existing one.
            if (resultcount < 5)
            {
                CompletionCodePass = false;

                if (results.ContainsKey("DiagImageCapture.ImageCapture.Error"))
                {
                    // The message is checked by substring: bright maps to over-exposed and dark to
                    // under-exposed, and one message may add both.
                    if (results["DiagImageCapture.ImageCapture.Error"].Contains("Failed to extract ROI:bright"))
                    {
                        _checkResultsEnumList.Add(ImageCheckResultEnum.BackgroundOverExposed);
                    }

                    if (results["DiagImageCapture.ImageCapture.Error"].Contains("Failed to extract ROI:dark"))
                    {
                        _checkResultsEnumList.Add(ImageCheckResultEnum.BackgroundUnderExposed);
                    }
                }
                else if (results.ContainsKey("Error"))
                {

                    if (results["Error"].Contains("Failed to extract ROI:bright"))
                    {
                        _checkResultsEnumList.Add(ImageCheckResultEnum.BackgroundOverExposed);
                    }

                    if (results["Error"].Contains("Failed to extract ROI:dark"))
                    {
                        _checkResultsEnumList.Add(ImageCheckResultEnum.BackgroundUnderExposed);
                    }

                }
            }
        }

        /// <summary>
        /// Overwrites limit array entries in place from exact, case-sensitive keys. A failed parse
        /// still writes 0 into the slot, because TryParse always assigns its out argument. When the
        /// same limit appears both prefixed and inside the nested block, the one enumerated later
        /// wins.
        /// </summary>
        private void ExtractLimitsFromResults(Dictionary<string, string> results)
        {
            foreach (KeyValuePair<string, string> r in results)
            {
                switch (r.Key)
                {
                    case "DiagImageCapture.ImageCapture.SharpnessMin":
                        float.TryParse(r.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out SHARPNESS[0]);
                        break;
                    case "DiagImageCapture.ImageCapture.SharpnessMax":
                        float.TryParse(r.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out SHARPNESS[1]);
                        break;
                    case "DiagImageCapture.ImageCapture.BackgroundQualityMin":
                        float.TryParse(r.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out BKGQUALITY[0]);
                        break;
                    case "DiagImageCapture.ImageCapture.BackgroundQualityMax":
                        float.TryParse(r.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out BKGQUALITY[1]);
                        break;
                    case "DiagImageCapture.ImageCapture.BackgroundExposureMin":
                        // Integer limits use NumberStyles.Any, so 80.0 parses as 80 but 80.5 fails
                        // and writes 0.
                        int.TryParse(r.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out BKGEXPOSURE[0]);
                        break;
                    case "DiagImageCapture.ImageCapture.BackgroundExposureMax":
                        int.TryParse(r.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out BKGEXPOSURE[1]);
                        break;
                    case "DiagImageCapture.ImageCapture.EdgeMin":
                        int.TryParse(r.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out EDGES[0]);
                        break;
                    case "DiagImageCapture.ImageCapture.EdgeMax":
                        int.TryParse(r.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out EDGES[1]);
                        break;

                    // The nested block carries its limits under unprefixed names. In the recursive
                    // SetResults call on that block, those names match no prefixed case, so nested
                    // limits take effect only through this branch.
                    case "DiagnosticsImageData":
                        Dictionary<string, string> dict = TypeSerializer.DeserializeFromString<Dictionary<string, string>>(r.Value);
                        foreach (KeyValuePair<string, string> pair in dict)
                        {
                            switch (pair.Key)
                            {
                                case "SharpnessMin":
                                    float.TryParse(pair.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out SHARPNESS[0]);
                                    break;
                                case "SharpnessMax":
                                    float.TryParse(pair.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out SHARPNESS[1]);
                                    break;
                                case "BackgroundQualityMin":
                                    float.TryParse(pair.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out BKGQUALITY[0]);
                                    break;
                                case "BackgroundQualityMax":
                                    float.TryParse(pair.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out BKGQUALITY[1]);
                                    break;
                                case "BackgroundExposureMin":
                                    int.TryParse(pair.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out BKGEXPOSURE[0]);
                                    break;
                                case "BackgroundExposureMax":
                                    int.TryParse(pair.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out BKGEXPOSURE[1]);
                                    break;
                                case "EdgeMin":
                                    int.TryParse(pair.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out EDGES[0]);
                                    break;
                                case "EdgeMax":
                                    int.TryParse(pair.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out EDGES[1]);
                                    break;
                                // These keys are recognised but change no limit, as does any key
                                // not listed at all.
                                case "SharpnessRoi":
                                    break;
                                case "EdgeRoi":
                                    break;
                                case "BackgroundQualityOffset":
                                    break;
                                case "BackgroundQualityRoi":
                                    break;
                                case "BackgroundExposureRoi":
                                    break;
                                case "BrokenColumnRoi":
                                    break;
                                case "StandardRoi":
                                    break;
                                case "LightIntensityMin":
                                    break;
                                case "LightIntensityMax":
                                    break;
                                case "LightUniformityMin":
                                    break;
                                case "LightUniformityMax":
                                    break;
                            }
                        }
                        break;
                }
            }

        }


        



    }


}
