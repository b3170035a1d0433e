/*
 * Holds property id 900, the id for an annotation's Guid identifier.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class Annotation
    {
        public const int AnnotationId = 900; // Guid
    }
}
