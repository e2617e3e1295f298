// Stand-in for the product's document service (not in the repo): its store, kept as one XML file
// (documents.xml, DataContractSerializer) in a folder and written after every change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Service
{
    [DataContract]
    public class DocumentStoreData
    {
        [DataMember] public List<User> Users = new List<User>();
        [DataMember] public List<Group> Groups = new List<Group>();
        [DataMember] public List<UserGroup> UserGroups = new List<UserGroup>();
        [DataMember] public List<UserAccessRight> AccessRights = new List<UserAccessRight>();
        [DataMember] public List<Workspace> Workspaces = new List<Workspace>();
        [DataMember] public List<Documents> Documents = new List<Documents>();
        /// <summary>Document id to the SSO user who has it checked out.</summary>
        [DataMember] public Dictionary<int, int> CheckOuts = new Dictionary<int, int>();
        [DataMember] public List<DocumentChangeSet> ChangeSets = new List<DocumentChangeSet>();
        [DataMember] public List<DocumentRepostory> Contents = new List<DocumentRepostory>();
        [DataMember] public List<CustomColumn> CustomColumns = new List<CustomColumn>();
        [DataMember] public List<CustomColumnValue> CustomColumnValues = new List<CustomColumnValue>();
        [DataMember] public List<Dropdown> Dropdowns = new List<Dropdown>();
        [DataMember] public List<DocumentShelveset> Shelvesets = new List<DocumentShelveset>();
        [DataMember] public List<DeletedDocumentLog> DeletedDocuments = new List<DeletedDocumentLog>();
        /// <summary>SSO users met through sign-in or when added, by SSO id (the SSO contract lists no users).</summary>
        [DataMember] public Dictionary<int, string> SsoUsers = new Dictionary<int, string>();
        [DataMember] public Dictionary<int, bool> SsoAdmins = new Dictionary<int, bool>();
        /// <summary>Last id given, per kind.</summary>
        [DataMember] public Dictionary<string, long> Ids = new Dictionary<string, long>();
    }

    /// <summary>The store: Read and Write run under one lock; Write saves the file.</summary>
    public class DocumentStore
    {
        private readonly object _sync = new object();
        private readonly string _file;
        private readonly DocumentStoreData _data;

        public DocumentStore(string folder)
        {
            Directory.CreateDirectory(folder);
            _file = Path.Combine(folder, "documents.xml");
            if (File.Exists(_file))
                using (var reader = XmlReader.Create(_file))
                    _data = (DocumentStoreData)new DataContractSerializer(typeof(DocumentStoreData)).ReadObject(reader);
            else
                _data = new DocumentStoreData();
        }

        public T Read<T>(Func<DocumentStoreData, T> read)
        {
            lock (_sync) return read(_data);
        }

        public void Write(Action<DocumentStoreData> change)
        {
            lock (_sync)
            {
                change(_data);
                var temp = _file + ".tmp";
                using (var writer = XmlWriter.Create(temp, new XmlWriterSettings { Indent = true }))
                    new DataContractSerializer(typeof(DocumentStoreData)).WriteObject(writer, _data);
                if (File.Exists(_file)) File.Delete(_file);
                File.Move(temp, _file);
            }
        }

        /// <summary>The next id of a kind (call inside Write).</summary>
        public static long NextId(DocumentStoreData data, string kind)
        {
            long id;
            data.Ids.TryGetValue(kind, out id);
            data.Ids[kind] = ++id;
            return id;
        }
    }
}
