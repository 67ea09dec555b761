/*
 * Declares the read-only configuration the tool reads. It covers paths to the device files, the
 * help documents and the external writer and generator programs, flags saying whether some of
 * those programs exist, and grouped settings for certificate programming, PDFU keys,
 * certificate-authority key files and PGP. IConfig also extends the expression parser's property
 * container, so its values can be read by name in expressions. Each group of settings is reached
 * through an IConfig property that returns the matching sub-interface.
 */
using System.Collections.Generic;

namespace ToolLib.Model.Config
{
	public enum DeviceType
	{ 
		Port,
		Cable
	}

	public enum ExtendMode
	{ 
		NormalMode,
		ExtendMode
	}

    public interface IConfig : Model.Expression.ExpressionParser.IPropertyContainer
	{
		string EmptyDeviceFilePath { get; }
		string DeviceListFilePath { get; }
		string HelpFilePath { get; }
		string ApplicationNoteFilePath { get; }
		string ImageWriterFilePath { get; }
		string CertGenFilePath { get; }
		bool CertGenExist { get; }
		string CertWriterFilePath { get; }
		bool CertWriterExist { get; }
		string PdfuGenFilePath { get; }
		bool AdvancedSetting { get; }
		bool OutputLogFile { get; }
		IConfigCertProgSetting CertProgSetting { get; }
		IConfigPdfuSetting PdfuSetting { get; }
		bool PdfuSupport { get; }
		IConfigCAuthCerts CAuthCerts { get; }
		IConfigPdfuCerts PdfuCerts { get; }
		IConfigPgpSetting PgpSetting { get; }
	}

	public interface IConfigCAuthCerts
	{
		ExtendMode ExtendMode { get; }
		string RootCertificateFilePath { get; }
		string RootPrivateFilePath { get; }

		/// <summary>
		/// The intermediate certificate and key paths are looked up by number, and the leaf key
		/// path by whether the device is a port or a cable.
		/// </summary>
		string IntermediateCertificateFilePath(int intermediateNo);
		string IntermediatePrivateKeyFilePath(int intermediateNo);
		string LeafPrivateKeyFilePath(DeviceType deviceType);
	}

	public interface IConfigCertProgSetting
	{
		bool UseWritePrivateKey { get; }
		bool UseLockPrivateKey { get; }
	}

	public interface IConfigPdfuCerts
	{
		string PrivateKeyFilePath { get; }
	}

	public interface IConfigPdfuSetting
	{
		bool UseGeneratePdfuKey { get; }
		bool UseGeneratePdfuCsr { get; }
	}

	public interface IConfigPgpEncryptionSetting
	{
		string RecipientUid { get; }
		string PublicKey { get; }
	}

	public interface IConfigPgpSetting
	{
		string ExecutableFileName { get; }
		string SignKeyUid { get; }
		/// <summary>
		/// ExportData and PdfuCsr each hold a list of recipient UID and public key pairs for the
		/// same encryption setting type.
		/// </summary>
		List<IConfigPgpEncryptionSetting> ExportData { get; }
		List<IConfigPgpEncryptionSetting> PdfuCsr { get; }
	}
}
