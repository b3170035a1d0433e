namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A variable whose localized text shows the state identified by Id.
    /// </summary>
    public interface IStateVariable : IVariable<LocalizedText>
    {
        object Id { get; set; }

        QualifiedName Name { get; }

        uint Number { get; }

        LocalizedText EffectiveDisplayName { get; }
    }
}
