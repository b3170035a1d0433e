using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// This class holds the paths where Epm stores data, logs, caches and other resources.
  /// </summary>
  public static class EpmFolder
  {
    /// <summary>
    /// Vendor directory name
    /// </summary>
    const String MelvonorSoftwareDirectory = @"Melvonor Software";

    /// <summary>
    /// EpmInterfaceServer configuration file name
    /// </summary>
    const String InterfaceServerConfigurationFileName = @"Epm.InterfaceServer.Config.xml";

    /// <summary>
    /// EpmServer directory name
    /// </summary>
    const String EpmServerDirectory = @"EpmServer";

    /// <summary>
    /// EpmInterfaceServer directory name
    /// </summary>
    const String EpmInterfaceServerDirectory = @"EpmInterfaceServer";

    /// <summary>
    /// EpmExcelAddin directory name
    /// </summary>
    const String EpmExcelAddinDirectory = @"EpmExcelAddin";

    /// <summary>
    /// EpmStudio directory name
    /// </summary>
    const String EpmStudioDirectory = @"EpmStudio";

    /// <summary>
    /// EpmUserApi directory name
    /// </summary>
    const String EpmUserApiDirectory = @"EpmUserApi";

    /// <summary>
    /// Folder used to store xml in the catalog format of Epm.Odbc
    /// </summary>
    const String EpmODBCDirectory = @"EpmODBC";

    /// <summary>
    /// Default LocalStorage file name
    /// </summary>
    static readonly String s_bufferDefaultFileName = @"LocalStorage.sdf";

    /// <summary>
    /// Gets the LocalStorage default file name.
    /// </summary>
    public static String BufferDefaultFileName
    {
      get
      {
        return s_bufferDefaultFileName;
      }
    }

    /// <summary>
    /// The path of the Epm Data.
    /// </summary>
    public static String MelvonorSoftwareDataRootFolder
    {
      get
      {
        // The result lies under the machine-wide application data folder, so every user and
        // service shares these paths.
        return Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
        MelvonorSoftwareDirectory);
      }
    }

    #region Epm Server paths

    /// <summary>
    /// The root path of the Epm Server data folder.
    /// </summary>
    public static String EpmServerDataFolder
    {
      get
      {
        return Path.Combine(MelvonorSoftwareDataRootFolder, EpmServerDirectory);
      }
    }

    #endregion Epm server paths

    #region Epm InterfaceServer paths

    /// <summary>
    /// The root path of the Epm Interfae Server data folder.
    /// </summary>
    public static String EpmInterfaceServerDataFolder
    {
      get
      {
        return Path.Combine(MelvonorSoftwareDataRootFolder, EpmInterfaceServerDirectory);
      }
    }

    /// <summary>
    /// Gets the path to the InterfaceServer configuration file
    /// </summary>
    public static String InterfaceServerConfigurationFilePath
    {
      get
      {
        return Path.Combine(EpmInterfaceServerDataFolder, InterfaceServerConfigurationFileName);
      }
    }

    /// <summary>
    /// Gets the local storage folder
    /// </summary>
    public static String InterfaceServerBufferFolder
    {
      get
      {
        // Both the local storage folder and the file built from BufferDefaultFileName derive from
        // this path.
        return Path.Combine(EpmInterfaceServerDataFolder, "Data");
      }
    }

    /// <summary>
    /// Gets the local storage path
    /// </summary>
    public static String InterfaceServerBufferPath
    {
      get
      {
        return Path.Combine(InterfaceServerBufferFolder, BufferDefaultFileName);
      }
    }

    #endregion

    /// <summary>
    /// Gets the root path of the certificates folder.
    /// </summary>
    public static String EpmCertificatesDataFolder
    {
      get
      {
        // EpmCertificatesDirectory is declared below this getter. A const's position in the class
        // does not matter.
        return Path.Combine(MelvonorSoftwareDataRootFolder, EpmCertificatesDirectory);
      }
    }

    /// <summary>
    /// Folder name where certificates in accepted UA clients are located
    /// </summary>
    const String EpmCertificatesDirectory = @"Certificates";

    /// <summary>
    /// Get the root path of the trusted peer's cert store
    /// </summary>
    public static String EpmUaTrustedPeerCertificatesDataFolder
    {
      get
      {
        return Path.Combine(EpmCertificatesDataFolder, EpmUaTrustedPeerCertificateDirectory);
      }
    }

    /// <summary>
    /// The directory in CertificatesStorePath containing
    /// OPC UA trusted peer certificates.
    /// </summary>
    const String EpmUaTrustedPeerCertificateDirectory = @"UA Applications";

    /// <summary>
    /// Gets the root path of the trusted issuer's cert store
    /// </summary>
    public static String EpmUaTrustedIssuerCertificatesDataFolder
    {
      get
      {
        return Path.Combine(EpmCertificatesDataFolder, EpmUaTrustedIssuerCertificateDirectory);
      }
    }

    /// <summary>
    /// The directory in CertificatesStorePath containing
    /// OPC UA trusted issuer certificates.
    /// </summary>
    const String EpmUaTrustedIssuerCertificateDirectory = @"UA Certificate Authorities";

    /// <summary>
    /// Gets the root path of the rejected cert store
    /// </summary>
    public static String EpmUaRejectedCertificatesDataFolder
    {
      get
      {
        return Path.Combine(EpmCertificatesDataFolder, EpmUaRejectedCertificateDirectory);
      }
    }

    /// <summary>
    /// The directory in CertificatesStorePath containing
    /// OPC UA rejected certificates.
    /// </summary>
    const String EpmUaRejectedCertificateDirectory = @"RejectedCertificates";

    #region Excel Addin paths

    /// <summary>
    /// The root path of the Epm Excel Addin data folder.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Addin")]
    public static String EpmExcelAddinDataFolder
    {
      get
      {
        return Path.Combine(MelvonorSoftwareDataRootFolder, EpmExcelAddinDirectory);
      }
    }

    #endregion Excel Addin paths

    #region Epm Studio paths

    /// <summary>
    /// The root path of the Epm Studio data folder.
    /// </summary>
    public static String EpmStudioDataFolder
    {
      get
      {
        return Path.Combine(MelvonorSoftwareDataRootFolder, EpmStudioDirectory);
      }
    }

    #endregion Epm Studio paths

    #region Epm UserApi paths

    /// <summary>
    /// The root path of the Epm UserApi data folder.
    /// </summary>
    public static String EpmUserApiDataFolder
    {
      get
      {
        return Path.Combine(MelvonorSoftwareDataRootFolder, EpmUserApiDirectory);
      }
    }

    #endregion Epm UserApi paths

    #region Epm Odbc paths

    /// <summary>
    /// Catalog root folder for Epm Odbc
    /// </summary>
    public static String EpmODBCDataFolder
    {
      get
      {
        return Path.Combine(MelvonorSoftwareDataRootFolder, EpmODBCDirectory);
      }
    }

    #endregion Epm Odbc paths
  }
}
