/*
 * Message categories passed to MessageOutputInvoke, grouped by source: numeric and text edit
 * validation, image writer, certificate generation and programming, PDFU generation, PGP,
 * automatic pin assignment changes, XML assertion failures, and Other.
 */
namespace ToolLib.Model
{
    public enum MessageOutputType
    {
        NumEditMinMaxViolation,
        WidgetFormatError,
        TextEditInputViolation,
        ImgWriterFailedToExecute,
        ImgWriterAborted,
        ImgWriterUndetected,
        ImgWriterError,
        CertGenFailedToExecute,
        CertGenInternalError,
        CertGenExecutedSuccessfully,
        CertProgFailedToExecute,
        CertProgAborted,
        CertProgUndetected,
        CertProgError,
        CertInvalidCertFile,
        PdfuGenExecutedSuccessfully,
        PdfuGenFailedToExecute,
        PdfuGenError,
        PgpError,
        PgpFailedToExecute,
        PinAssignmentAutoChanged,
        /// <summary>
        /// Used by AssertionHolder when an assertion's condition evaluates false.
        /// </summary>
        XmlAssertionError,
        Other
    }
}
