/*
 * Data contract for checking in a document: its optional id, a description, the content bytes and
 * a version made of a required major part and optional minor, build and revision parts.
 */
using Dorlevel.Services.Document.Contracts.Helpers;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class CheckInDocumentRequest
    {
        [DataMember]
        public int? DocumentId { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int MajorVersion { get; set; }

        [DataMember]
        public int? MinorVersion { get; set; }

        [DataMember]
        public int? BuildVersion { get; set; }

        [DataMember]
        public int? RevisionVersion { get; set; }

        [DataMember]
        public byte[] Content { get; set; }

        /// <summary>
        /// Builds a dotted version string, adding each optional part only when every earlier part
        /// is present; for example major 3, minor 1, build null and revision 4 gives "3.1", because
        /// revision is checked only inside the build branch.
        /// </summary>
        internal string ToStringVersion()
        {
            string version = this.MajorVersion.ToString();
            if (this.MinorVersion != null)
            {
                version = StringBuilderHelper.GetFormattedString("{0}.{1}", new string[] { version, this.MinorVersion.ToString() });
                if (this.BuildVersion != null)
                {
                    version = StringBuilderHelper.GetFormattedString("{0}.{1}", new string[] { version, this.BuildVersion.ToString() });
                    if (this.RevisionVersion != null)
                    {
                        version = StringBuilderHelper.GetFormattedString("{0}.{1}", new string[] { version, this.RevisionVersion.ToString() });
                    }
                }
            }
            return version;
        }
    }
}
