using System;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Specifies the mask to apply to browse listings where applicable.
    /// </summary>
    [Flags]
	public enum EpmBrowseResultMasks
	{
	    /// <summary>
		///  Only the ReferenceTypeId and IsForward are returned. 
		/// </summary>
		ReferenceType = 0x01,

	    /// <summary>
		/// Only the ReferenceTypeId and IsForward are returned.
		/// </summary>
		IsForward = 0x02,

	    /// <summary>
		/// Only the ReferenceTypeId, IsForward and NodeClass are returned.
		/// </summary>
		NodeClass = 0x04,

	    /// <summary>
		/// Only the ReferenceTypeId, IsForward and BrowseName are returned.
		/// </summary>
		BrowseName = 0x08,

	    /// <summary>
		/// The ReferenceTypeId, IsForward and DisplayName are returned.
		/// </summary>
		DisplayName = 0x10,

	    /// <summary>
		/// The ReferenceTypeId, IsForward and TypeDefinition are returned.
		/// This is only set for objects and variables.
		/// </summary>
		TypeDefinition = 0x20,


    
		/// <summary>
		/// The ReferenceTypeId, IsForward, NodeClass, BrowseName, DisplayName and TypeDefinition are returned.
		/// NodeClass, BrowseName, DisplayName and NodeTypeDefinition are returned.
		/// This is only set for objects and variables.
		/// </summary>
		All = 0x3F
	}
}
