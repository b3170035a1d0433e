/*
 * Visitor with one method per dataset query mode class, so an implementer supplies handling for
 * each of the four modes.
 */
namespace Melvonor.Epm.Common
{
    public interface IDatasetModeVisitor
    {
        void VisitCalculateMode(CalculateMode queryMode);

        void VisitRawByNumberOfValues(RawByNumberOfValues queryMode);

        void VisitRawByPeriod(RawByPeriod queryMode);

        void VisitTrendMode(TrendMode queryMode);
    }
}
