/*
 * Returns Dropdown items as an array in a service call result, marked Succeed with an empty
 * message except by the status and message constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class GetDropdownListResult : NServiceCallResult
    {
        private Dropdown[] _dropdownList;

        [DataMember]
        public Dropdown[] DropdownList
        {
            get { return _dropdownList; }
            set { _dropdownList = value; }
        }

        /// <summary>
        /// DropdownList is left null with a success status.
        /// </summary>
        public GetDropdownListResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public GetDropdownListResult(List<Dropdown> dropdownList)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // The array is a copy of the list taken at construction; null input throws
            // NullReferenceException.
            DropdownList = dropdownList.ToArray();
        }

        public GetDropdownListResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
