namespace Syteto.Common
{
    public enum WorkloadCredentialError
    {
        /// <summary>
        /// InternalFailure is zero, so an unset error reads as an internal failure.
        /// </summary>
        InternalFailure,
        HttpStatusCode,
        Expired,
        HTTPConnectionFailed,

        // Nothing should ever make it to the "Unknown" set directly. If it does, then it needs to be
        //  better handled, and report supplying data appropriate for another error Type.
        Unknown,
    }
}
