/*
 * Opt-in JSON model for the rating prompt: whether to show it, the awards for a yes or a no
 * answer, and a list of poll options.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("rate_me",MemberSerialization=MemberSerialization.OptIn)]
    public class JPRateMeFeature : JPRateMeConfig{
        /// <summary>
        /// These match the type defaults; YesAward and NoAward also stay 0 until they are read from
        /// JSON.
        /// </summary>
        public JPRateMeFeature() : base() {
            DisplayRate = false;
            PollOptions = null;
        }
        
        [JsonProperty("display_rate")]
        public bool DisplayRate {
            get; private set;
        }

        [JsonProperty("yes_award")]
        public long YesAward {
            get; private set;
        }

        [JsonProperty("no_award")]
        public long NoAward {
            get; private set;
        }
        
        [JsonProperty("poll_options")]
        public string[] PollOptions {
            get; private set;
        }
        
        /// <summary>
        /// Prints DisplayRate and PollOptions only; neither award is included.
        /// </summary>
        public override string ToString ()
        {
            return string.Format("[JPRateMeFeature: DisplayRate={0}, PollOptions={1}", DisplayRate, PollOptions);
        }
    }
}
