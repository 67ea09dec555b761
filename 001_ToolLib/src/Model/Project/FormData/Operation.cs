/*
 * Lists the certificate and PDFU operation kinds and the contract for one selectable operation
 * with a caption, kind, enabled flag and Exec.
 */
using System;
using System.Windows.Forms;
using ToolLib.Model.Config;
using ToolLib.Model.DiffTool;
using ToolLib.Views;

namespace ToolLib.Model.Project.FormData
{
	/// <summary>
	/// Values are explicit and grouped in bands (tens for specify, create and chain steps, 200s for
	/// writes to the device, 10000s for PDFU), so reordering members does not change any number.
	/// </summary>
	public enum CertOpType
	{
		Default = 0,
		SpecifyCertificateFile = 10,
		SpecifySampleCertificate = 11,
		GenerateCSR = 20,
		CreateCertificate = 21,
		CreateSampleCertificate = 22,
		GenerateCertChain = 30,
		GenerateSampleCertChain = 31,
		ImportZip = 40,
		AddRootCert = 200,
		WriteCertChain = 201,
		WritePrivateKey = 202,
		LockPrivateKey = 203,
		GeneratePdfuKey = 10010,
		GeneratePdfuCsr = 10020,
		CreatePdfuFile = 10030,
		WritePdfuFile = 10040
	}

    public interface IOperationItem
    {
        string Caption { get; }
        CertOpType Type { get; }

        bool Enabled { get; }

        void Exec();

        string ToString();
    }
}
