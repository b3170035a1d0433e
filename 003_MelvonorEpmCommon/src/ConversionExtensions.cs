/*
 * Converts objects from the deprecated dataset model into current types by testing the deprecated
 * mode's runtime type with "as" casts and building the matching new object. ToDatasetData gives
 * every field the same mode, produced once by ToDatasetMode, then copies the period when the
 * deprecated mode type carries one. ToDatasetPeriod reads a query mode's period and converts it
 * through that period's own ToDatasetPeriod call. Mode types not handled raise
 * InvalidOperationException.
 */
using System;
using Melvonor.Epm.Deprecated;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// This class contains extensions to convert data structures
  /// </summary>
  public static class ConversionExtensions
  {
    /// <summary>
    /// Gets the dataset data from deprecated version
    /// </summary>
    public static DatasetData ToDatasetData(this DatasetDataDeprecated deprecated)
    {
      DatasetData datasetData = new DatasetData();

      // With no fields, an empty DatasetData comes back before the mode is read, so a null or
      // unhandled mode only throws when at least one field exists.
      if (deprecated.Fields == null || deprecated.Fields.Count < 1)
      {
        return datasetData;
      }

      // Converted once and shared by all fields rather than built per field.
      DatasetMode mode = ToDatasetMode(deprecated.Mode);

      foreach (Deprecated.Version1.DatasetField field in deprecated.Fields)
      {
        datasetData.Fields.Add(new DatasetField(field.Identity, mode));
      }

      // Check if the mode has any period — if it does, copy it
      {
        Deprecated.Version1.RawByPeriod rawMode =
          deprecated.Mode as Deprecated.Version1.RawByPeriod;

        Deprecated.Version1.TrendMode trendMode =
          deprecated.Mode as Deprecated.Version1.TrendMode;

        Deprecated.Version1.CalculateMode calculateMode =
          deprecated.Mode as Deprecated.Version1.CalculateMode;

        // RawByNumberOfValues is not tested here, so for that mode Period keeps the value a new
        // DatasetData starts with.
        if (rawMode != null)
        {
          datasetData.Period = rawMode.Period;
        }
        else if (trendMode != null)
        {
          datasetData.Period = trendMode.Period;
        }
        else if (calculateMode != null)
        {
          datasetData.Period = calculateMode.Period;
        }
      }

      return datasetData;
    }

    /// <summary>
    /// Gets the dataset mode from deprecated version
    /// </summary>
    public static DatasetMode ToDatasetMode(this Deprecated.Version1.DatasetModeDeprecated deprecated)
    {
      Deprecated.Version1.CalculateMode calculateMode =
        deprecated as Deprecated.Version1.CalculateMode;

      if (calculateMode != null)
      {
        return new CalculateMode(calculateMode.CalculateType, calculateMode.SampleInterval);
      }

      Deprecated.Version1.TrendMode trendMode =
        deprecated as Deprecated.Version1.TrendMode;

      if (trendMode != null)
      {
        return new TrendMode(trendMode.SampleInterval);
      }

      Deprecated.Version1.RawByPeriod rawMode =
        deprecated as Deprecated.Version1.RawByPeriod;

      if (rawMode != null)
      {
        // Only the bound-values flag is carried into the mode; the raw period is copied separately
        // by ToDatasetData.
        return new RawByPeriod(rawMode.BoundValues);
      }

      Deprecated.Version1.RawByNumberOfValues rawNumberOfValuesMode =
        deprecated as Deprecated.Version1.RawByNumberOfValues;

      if (rawNumberOfValuesMode != null)
      {
        return new RawByNumberOfValues(
          rawNumberOfValuesMode.StartTime,
          rawNumberOfValuesMode.ValuesPerField,
          rawNumberOfValuesMode.BoundValues);
      }

      // Also reached when the argument is null, since every cast then yields null.
      throw new InvalidOperationException("Unknown dataset mode");
    }

    /// <summary>
    /// Gets dataset period from deprecated version
    /// </summary>
    ///
    /// <param name="deprecated">Query mode</param>
    ///
    /// <returns>Dataset period</returns>
    public static DatasetPeriod ToDatasetPeriod(this Deprecated.QueryMode deprecated)
    {
      Deprecated.CalculateMode calculateMode = deprecated as Deprecated.CalculateMode;

      if (calculateMode != null)
      {
        return calculateMode.Period.ToDatasetPeriod();
      }

      Deprecated.TrendMode trendMode = deprecated as Deprecated.TrendMode;

      if (trendMode != null)
      {
        return trendMode.Period.ToDatasetPeriod();
      }

      Deprecated.RawByPeriod rawMode = deprecated as Deprecated.RawByPeriod;

      if (rawMode != null)
      {
        return rawMode.Period.ToDatasetPeriod();
      }

      // Any other query mode, including null, lands here because every cast fails.
      throw new InvalidOperationException("Cannot retrieve period from mode");
    }
  }
}
