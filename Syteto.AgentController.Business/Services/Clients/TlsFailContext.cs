/*
 * Carries a status code, detail text, context text and a millisecond duration as settable values,
 * with no behaviour of its own.
 */
namespace Syteto.AgentController.Business.Services.Clients
{
    public sealed class TLSFailContext
    {
        public string StatusCode { get; set; }
        public string Detail { get; set; }

        public int DurationMs { get; set; }

        public string Context { get; set; }

        /// <summary>
        /// The strings start empty rather than null, and DurationMs keeps its default of zero.
        /// </summary>
        public TLSFailContext()
        {
            StatusCode = string.Empty;
            Detail = string.Empty;
            Context = string.Empty;
        }
    }
}
