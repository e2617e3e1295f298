using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace SafetyHealthIntegration
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticationData", Namespace="http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService" +
        ".Authentication")]
    [System.SerializableAttribute()]
    public class AuthenticationData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationName {
            get {
                return this.ApplicationNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationNameField, value) != true)) {
                    this.ApplicationNameField = value;
                    this.RaisePropertyChanged("ApplicationName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationVersion {
            get {
                return this.ApplicationVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationVersionField, value) != true)) {
                    this.ApplicationVersionField = value;
                    this.RaisePropertyChanged("ApplicationVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfEducationCategoryTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfEducationTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfEducatorTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfEducationPlanTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfEduPlanEduContentTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfEducationPlanPersonelTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfEducationContentTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfEducationContentTypeTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfRegionTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfPersonelTitleTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfPersonelTaskTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfPersonelJobTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfDepartmentTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfDepartmentUnitTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfLocationTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfPersonelTempq7P8lEGZ))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResultOfCompanyTempq7P8lEGZ))]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResult", Namespace="http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService" +
        ".Models")]
    [System.SerializableAttribute()]
    public class OperationResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AffectedRecordIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResultCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResultTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResultTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OperationResultType ResultTypeField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AffectedRecordId {
            get {
                return this.AffectedRecordIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AffectedRecordIdField, value) != true)) {
                    this.AffectedRecordIdField = value;
                    this.RaisePropertyChanged("AffectedRecordId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultCode {
            get {
                return this.ResultCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultCodeField, value) != true)) {
                    this.ResultCodeField = value;
                    this.RaisePropertyChanged("ResultCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultText {
            get {
                return this.ResultTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultTextField, value) != true)) {
                    this.ResultTextField = value;
                    this.RaisePropertyChanged("ResultText");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultTitle {
            get {
                return this.ResultTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultTitleField, value) != true)) {
                    this.ResultTitleField = value;
                    this.RaisePropertyChanged("ResultTitle");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OperationResultType ResultType {
            get {
                return this.ResultTypeField;
            }
            set {
                if ((this.ResultTypeField.Equals(value) != true)) {
                    this.ResultTypeField = value;
                    this.RaisePropertyChanged("ResultType");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfEducationCategoryTempq7P8lEGZ", Namespace="http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService" +
        ".Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfEducationCategoryTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationCategoryTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationCategoryTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationCategoryTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationCategoryTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfEducationTempq7P8lEGZ", Namespace="http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Mo" +
        "dels")]
    [System.SerializableAttribute()]
    public class OperationResultOfEducationTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfEducatorTempq7P8lEGZ", Namespace="http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService." +
        "Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfEducatorTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducatorTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducatorTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducatorTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducatorTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfEducationPlanTempq7P8lEGZ", Namespace="http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService" +
        ".Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfEducationPlanTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationPlanTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationPlanTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationPlanTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationPlanTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfEduPlanEduContentTempq7P8lEGZ", Namespace="http://schemas.datacontract.org/" +
        "2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfEduPlanEduContentTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EduPlanEduContentTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EduPlanEduContentTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EduPlanEduContentTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EduPlanEduContentTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfEducationPlanPersonelTempq7P8lEGZ", Namespace="http://schemas.dataco" +
        "ntract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfEducationPlanPersonelTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationPlanPersonelTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationPlanPersonelTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationPlanPersonelTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationPlanPersonelTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfEducationContentTempq7P8lEGZ", Namespace="http://schemas.datacontrac" +
        "t.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfEducationContentTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationContentTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationContentTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationContentTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationContentTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfEducationContentTypeTempq7P8lEGZ", Namespace="http://schemas.datacontra" +
        "ct.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfEducationContentTypeTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationContentTypeTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EducationContentTypeTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationContentTypeTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EducationContentTypeTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfRegionTempq7P8lEGZ", Namespace="http://schemas.datacontract.org/2004/" +
        "07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfRegionTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegionTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegionTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RegionTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RegionTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfPersonelTitleTempq7P8lEGZ", Namespace="http://schemas.datacontract.or" +
        "g/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfPersonelTitleTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonelTitleTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonelTitleTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonelTitleTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonelTitleTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfPersonelTaskTempq7P8lEGZ", Namespace="http://schemas.datacontract.or" +
        "g/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfPersonelTaskTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonelTaskTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonelTaskTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonelTaskTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonelTaskTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfPersonelJobTempq7P8lEGZ", Namespace="http://schemas.datacontract.org" +
        "/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfPersonelJobTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonelJobTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonelJobTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonelJobTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonelJobTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfDepartmentTempq7P8lEGZ", Namespace="http://schemas.datacontract.o" +
        "rg/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfDepartmentTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DepartmentTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DepartmentTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DepartmentTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DepartmentTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfDepartmentUnitTempq7P8lEGZ", Namespace="http://schemas.datacontract" +
        ".org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfDepartmentUnitTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DepartmentUnitTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DepartmentUnitTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DepartmentUnitTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DepartmentUnitTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfLocationTempq7P8lEGZ", Namespace="http://schemas.datacontract.org" +
        "/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfLocationTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LocationTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LocationTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocationTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocationTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResultOfPersonelTempq7P8lEGZ", Namespace="http://schemas.datacontract.org/" +
        "2004/07/EHSCore.HrIntegration.WcfService.Models")]
    [System.SerializableAttribute()]
    public class OperationResultOfPersonelTempq7P8lEGZ : OperationResult {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonelTemp EntityDtoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonelTemp[] EntityDtoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonelTemp EntityDto {
            get {
                return this.EntityDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoField, value) != true)) {
                    this.EntityDtoField = value;
                    this.RaisePropertyChanged("EntityDto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonelTemp[] EntityDtoList {
            get {
                return this.EntityDtoListField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityDtoListField, value) != true)) {
                    this.EntityDtoListField = value;
                    this.RaisePropertyChanged("EntityDtoList");
                }
            }
        }
    }
}
