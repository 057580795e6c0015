/*
 * Holds one parsed registration line. The competitor and squad numbers are integers, and every
 * other field is kept as the raw text from the file.
 */
namespace ImportToEZWS
{
    public class RegistrationVO
    {
        public int    competitorNum { get; set; }
        public string firstName     { get; set; }
        public string lastName      { get; set; }

        public string uspsaPrefix   { get; set; }
        public string uspsaSuffix   { get; set; }
        public string division      { get; set; }
        public string classification{ get; set; }
        public string female        { get; set; }
        public string military      { get; set; }
        public string law           { get; set; }
        public string age           { get; set; }
        public int squadNum         { get; set; }
        public string powerFactor   { get; set; }
        public string reEntry       { get; set; }
        public string paysFee       { get; set; }

        /// <summary>
        /// True only after all 15 columns parsed; importWithProgress inserts a row only when this
        /// is set.
        /// </summary>
        public bool complete        { get; set; }

        public RegistrationVO()
        {
            this.complete = false;
        }
    }
}
