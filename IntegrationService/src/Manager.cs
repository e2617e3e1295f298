/*
 * Processes one queued change row per call. Manage fetches the next TransformChange row, Extract
 * builds the HR-side DTO, Transform turns it into the SafetyHealth type, and Load sends it to the
 * SH web service method named after the operation. AfterLoad then writes a history row, may push
 * the SH id back to HR, and deletes the queue row. Every factory, service, transformer and DTO
 * type is found at run time by putting the entity name into the name templates below, so a new
 * entity needs all matching classes plus an entry in _shDtoNames. The thread-static
 * TransformChangeHistoryDto carries the history record from Manage into AfterLoad.
 */
using IntegrationService.Factory;
using IntegrationService.Factory.Service;
using IntegrationService.Factory.Transformer;
using IntegrationService.Model;
using IntegrationService.Model.HR;
using IntegrationService.Service.DBService;
using IntegrationService.Service.WSDLService;
using IntegrationService.Transformer;
using IntegrationService.Util;
using PostSharp.Patterns.Diagnostics;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;

namespace IntegrationService
{
    public class Manager
    {
        /// <summary>
        /// The "#entityName#" placeholder is replaced with the row's EntityName, so "Company" gives
        /// "IntegrationService.Factory.Service.CompanyHRDBServiceFactory, IntegrationService". If
        /// no such type exists, Type.GetType returns null and the later MakeGenericType call throws
        /// ArgumentNullException.
        /// </summary>
        private const string HRServiceFactoryNamespace = "IntegrationService.Factory.Service.#entityName#HRDBServiceFactory, IntegrationService";
        private const string HRServiceNamespace = "IntegrationService.Service.DBService.#entityName#HRDBService, IntegrationService";
        private const string TransformerFactoryNamespace = "IntegrationService.Factory.Transformer.#entityName#TransformerFactory, IntegrationService";

        private const string TransformerNamespace = "IntegrationService.Transformer.#entityName#Transformer, IntegrationService";

        private const string SHServiceFactoryNamespace = "IntegrationService.Factory.Service.#entityName#SHServiceFactory, IntegrationService";

        private const string SHServiceNamespace = "IntegrationService.Service.WSDLService.#entityName#SHService, IntegrationService";

        private const string HRDtoNamespace = "IntegrationService.Model.HR.#entityName#HRDTO, IntegrationService";

        /// <summary>
        /// This template is filled with the mapped name from _shDtoNames, not the entity name. For
        /// example, "Employee" becomes "SafetyHealthIntegration.PersonelTemp, IntegrationService".
        /// </summary>
        private const string SHDtoNamespace = "SafetyHealthIntegration.#entityName#, IntegrationService";

        /// <summary>
        /// Entegrasyonundan bağımsız bordroda eklenen kayıtlar sisteme entegre edilemediği için, Integration Service de ihtiyaç yok.
        /// Bunları direk olarak History'e yaz, daha sonra siliniyor.
        /// Gerek Hr'de sonradan entegrasyon kullanılmaya başlanılabilir.
        /// Bordro diri sürerken görev değişikliği KVK ile ilgilenmesin.
        /// </summary>
        private List<string> _skipListWithoutIntegration;

        /// <summary>
        /// These are created once per Manager and reused by every Manage call: the queue-table
        /// service, the history-table service and the transformer that builds the history record
        /// from a queue row.
        /// </summary>
        private TransformChangeService _transformChangeService;
        private TransformChangeHistoryService _transformChangeHistoryService;
        private TransformChangeHistoryTransformer _transformChangeHistoryTransformer;

        /// <summary>
        /// Each thread has its own value. AfterLoad reads it without setting it, so it only holds
        /// the right record when Manage has set it earlier on the same thread.
        /// </summary>
        [ThreadStatic]
        public static TransformChangeHistoryDTO TransformChangeHistoryDto;

        /// <summary>
        /// Serializes extraction and marking among threads that share this Manager instance only.
        /// Other processes are handled through the result of MarkAsRead.
        /// </summary>
        private object _extractLock = new object();
        public Manager()
        {
            _transformChangeService = new TransformChangeService();
            _transformChangeHistoryService = new TransformChangeHistoryService();
            _transformChangeHistoryTransformer = new TransformChangeHistoryTransformer();
            // GetProceed looks at this list only when PayrollMode is neither "0" nor "1".
            _skipListWithoutIntegration = new List<string>()
            {
                "Profession"
            };
        }

        /// <summary>
        /// Dict<HRDtoTypeName, SHDtoTypeName>
        /// HRDtoType ismindeki bir dictionary kullanamıyoruz
        /// </summary>
        private Dictionary<string, string> _shDtoNames = new Dictionary<string, string>()
        {
            { "Company", "CompanyTemp" },
            { "Location", "LocationTemp" },
            { "Profession", "PersonelJobTemp" },
            { "Position", "PersonelTitleTemp" },
            { "Department", "DepartmentTemp" },
            { "DepartmentUnit", "DepartmentUnitTemp" },
            { "Employee", "PersonelTemp" }
        };

        /// <summary>
        /// VelmeVo.OnTimer calls this under its own lock, and each call handles at most one queue
        /// row.
        /// </summary>
        public void Manage()
        {
            try
            {
                // If this throws, no row is held, so control goes straight to the outer catch,
                // which only logs.
                TransformChangeDTO transformChangeDto = _transformChangeService.GetNext();

                try
                {
                    // The history record is built before the branch, because both the skip path
                    // and AfterLoad fill in its result fields. It is a thread-static field, so each
                    // thread has its own copy.
                    TransformChangeHistoryDto = _transformChangeHistoryTransformer.HRToSH(transformChangeDto);

                    // When GetProceed is false, the row is recorded in history with code "404" and
                    // deleted without contacting SH.
                    if (GetProceed(transformChangeDto))
                    {
                        IDTO sourceDto;
                        // The row is marked as read ("50") only while it is still pending. A run
                        // that fetched the same row but finds it taken by another run (another
                        // instance or another service on the same database) leaves it to that run.
                        lock (_extractLock)
                        {
                            sourceDto = Extract(transformChangeDto);
                            // Returning here skips AfterLoad, so no history row is written and the
                            // row is not deleted. The lock statement still releases _extractLock.
                            if (!MarkTransformChangeAsRead(transformChangeDto))
                                return;
                        }
                        // Transform and Load run outside the lock, so once a row is marked, other
                        // threads can extract their own rows in the meantime.
                        IDTO targetDto = Transform(sourceDto, transformChangeDto.EntityName);

                        SafetyHealthIntegration.OperationResult operationResult = Load(transformChangeDto.EntityName,transformChangeDto.OperationType, targetDto);

                        // AfterLoad catches and logs its own exceptions, so a failure there does
                        // not set code "500" on the row.
                        AfterLoad(sourceDto, transformChangeDto, operationResult);
                    }
                    else
                    {
                        TransformChangeHistoryDto.ResultStatus = "Without Integration";
                        TransformChangeHistoryDto.ResultText = "Sisteminiz BordroPlus/DorlevelPersonel entegrasyonunu kullanmadıgi icin bu işlemi gerceklestiremezsiniz.";
                        TransformChangeHistoryDto.ResultCode = "404";

                        // History is written before the delete. If Insert throws, the row stays
                        // and the catch below marks it "500".
                        _transformChangeHistoryService.Insert(TransformChangeHistoryDto);
                        _transformChangeService.Delete(transformChangeDto.Id);
                    }
                }
                catch (Exception ex)
                {
                    // This overwrites the "50" set by MarkTransformChangeAsRead when the failure
                    // came later, and Update saves the message and stack trace. Failures raised
                    // inside reflection calls arrive wrapped in TargetInvocationException, so the
                    // wrapper's message is what gets stored.
                    transformChangeDto.ResultCode = "500";
                    transformChangeDto.ErrorText = $"{ex.Message}\n{ex.StackTrace}";
                    _transformChangeService.Update(transformChangeDto);
                }
            }
            catch (Exception ex)
            {
                //when there is no records to process, there will always an exception occurs.
                //no need to log in this case.
                if (ex.Message != "Sequence contains no elements")
                {
                    TelneLix.Log($"Manage()\n{ex.Message}\n{ex.StackTrace}");
                }
            }
        }

        /// <summary>
        /// ResultCode "50" marks a row that has been extracted but not yet loaded. Returns false
        /// when the row was no longer pending.
        /// </summary>
        private bool MarkTransformChangeAsRead(TransformChangeDTO transformChangeDto)
        {
            // The code is set on the DTO itself before it is handed to the service, and the
            // service's boolean answer becomes this method's result.
            transformChangeDto.ResultCode = "50";
            return _transformChangeService.MarkAsRead(transformChangeDto);
        }


        /// <summary>
        /// The comparison is case-sensitive. "Insert" and "Update" read the current HR record,
        /// while "Delete" builds a DTO that carries only the key. Any other value throws, and
        /// Manage's inner catch records it as "500".
        /// </summary>
        public IDTO Extract(TransformChangeDTO transformChangeDto)
        {
            switch (transformChangeDto.OperationType)
            {
                case "Insert":
                case "Update":
                    return GetSourceDtoFromService(transformChangeDto);

                case "Delete":
                    return CreateSourceDtoForDelete(transformChangeDto);

                default:
                    throw new Exception("Invalid Operation Type");
            }
        }

        /// <summary>
        /// For "Department" this resolves DepartmentTransformerFactory, DepartmentTransformer,
        /// DepartmentHRDTO and SafetyHealthIntegration.DepartmentTemp. It closes TransformerFactory
        /// over them, calls Create, then invokes HRToSH on the returned transformer. An entity
        /// missing from _shDtoNames throws KeyNotFoundException.
        /// </summary>
        public IDTO Transform(IDTO sourceDto, string entityName)
        {
            Type factoryType = Type.GetType(TransformerFactoryNamespace.Replace("#entityName#", entityName));
            Type transformerType = Type.GetType(TransformerNamespace.Replace("#entityName#", entityName));
            Type sourceDtoType = Type.GetType(HRDtoNamespace.Replace("#entityName#", entityName));
            Type targetDtoType = Type.GetType(SHDtoNamespace.Replace("#entityName#", _shDtoNames[entityName]));

            Type transformerFactoryTypeParamed = typeof(TransformerFactory<,,,>).MakeGenericType(factoryType, transformerType, sourceDtoType, targetDtoType);
            var transformerFactoryInstance = Activator.CreateInstance(transformerFactoryTypeParamed);
            var transformer = transformerFactoryTypeParamed.GetMethod("Create").Invoke(transformerFactoryInstance, null);

            IDTO targetDto = (IDTO)transformer.GetType().GetMethod("HRToSH").Invoke(transformer, new Object[] { sourceDto });

            return targetDto;
        }

        /// <summary>
        /// The method called on the SH service is the one whose name equals operationType, so the
        /// service needs public Insert, Update and Delete methods that each take the SH DTO as
        /// their only argument.
        /// </summary>
        public SafetyHealthIntegration.OperationResult Load(string entityName, string operationType, IDTO targetDto)
        {
            object service = GetService(SHServiceFactoryNamespace.Replace("#entityName#", entityName),
                                        SHServiceNamespace.Replace("#entityName#", entityName),
                                        SHDtoNamespace.Replace("#entityName#", _shDtoNames[entityName]));

            return (SafetyHealthIntegration.OperationResult)service.GetType().GetMethod(operationType).Invoke(service, new Object[] { targetDto });
        }

        /// <summary>
        /// Aktarım sonrası gerçekleştirilecek aksiyonlar
        /// 1- transformchangehistory tablosuna ekle
        /// 2- SH'a guid atandığını HR'a bildir
        /// 3- transformchange tablosundan sil
        /// </summary>
        /// <param name="sourceDto"></param>
        /// <param name="transformChangeDto"></param>
        /// <param name="operationResult"></param>
        public void AfterLoad(IDTO sourceDto, TransformChangeDTO transformChangeDto, SafetyHealthIntegration.OperationResult operationResult)
        {
            try
            {
                // A null result leaves all three fields empty. A null ResultCode is stored as "0".
                TransformChangeHistoryDto.ResultStatus = operationResult == null ? "" : operationResult.ResultType.ToString();
                TransformChangeHistoryDto.ResultText = operationResult == null ? "" : operationResult.ResultText;
                TransformChangeHistoryDto.ResultCode = operationResult == null ? "" : operationResult.ResultCode == null ? "0" : operationResult.ResultCode;

                _transformChangeHistoryService.Insert(TransformChangeHistoryDto);

                string bordroPlusIntegration = ConfigurationManager.AppSettings["BordroPlusIntegration"];
                string payrollMode = ConfigurationManager.AppSettings["PayrollMode"];

                // The HR write-back runs only when SH reports SUCCESS for an Insert, the
                // integration setting read above is "0" and PayrollMode is not "1". For example,
                // the setting "0" with PayrollMode "0" passes.
                if (operationResult.ResultType.ToString() == "SUCCESS" && transformChangeDto.OperationType == "Insert" &&
                    bordroPlusIntegration == "0" && payrollMode != "1")
                {
                    object service = GetService(HRServiceFactoryNamespace.Replace("#entityName#", transformChangeDto.EntityName),
                                       HRServiceNamespace.Replace("#entityName#", transformChangeDto.EntityName),
                                       HRDtoNamespace.Replace("#entityName#", transformChangeDto.EntityName));
                
                    // Stores the SH record id from AffectedRecordId in the HR DTO's ISGGuid
                    // property, which must accept a Guid, then calls the HR service's Update. A
                    // non-GUID id makes Guid.Parse throw FormatException before the queue row is
                    // deleted.
                    PropertyInfo propertyInfo = sourceDto.GetType().GetProperty("ISGGuid");
                    Guid guid = Guid.Parse(operationResult.AffectedRecordId);
                    propertyInfo.SetValue(sourceDto, guid, null);

                    service.GetType().GetMethod("Update").Invoke(service, new Object[] { sourceDto });
                }

                //Delete transformChange
                _transformChangeService.Delete(transformChangeDto.Id);
            }
            catch (Exception ex)
            {
                // Exceptions here are only logged. If one occurs before the delete, the row stays
                // in the queue with code "50".
                TelneLix.Log($"AfterLoad()\n{ex.Message}\n{ex.StackTrace}");
            }
        }

        /// <summary>
        /// Used for both HR database services and SH web services. It closes ServiceFactory over
        /// the three resolved types, creates it and returns the result of its Create method.
        /// </summary>
        private object GetService(string serviceFactoryTypeName, string serviceTypeName, string dtoTypeName)
        {
            Type hrServicefactoryType = Type.GetType(serviceFactoryTypeName);
            Type serviceType = Type.GetType(serviceTypeName);
            Type hrDtoType = Type.GetType(dtoTypeName);

            Type hrServiceFactoryTypeParamed = typeof(ServiceFactory<,,>).MakeGenericType(hrServicefactoryType, serviceType, hrDtoType);
            var serviceFactoryInstance = Activator.CreateInstance(hrServiceFactoryTypeParamed);
            return hrServiceFactoryTypeParamed.GetMethod("Create").Invoke(serviceFactoryInstance, null);
        }

        private IDTO GetSourceDtoFromService(TransformChangeDTO transformChangeDto)
        {
            object service = GetService(HRServiceFactoryNamespace.Replace("#entityName#", transformChangeDto.EntityName),
                                        HRServiceNamespace.Replace("#entityName#", transformChangeDto.EntityName),
                                        HRDtoNamespace.Replace("#entityName#", transformChangeDto.EntityName));

            // The HR service's Get must take a single string, the row's SourceFkId. The string
            // array is accepted as the object[] argument through array covariance.
            return (IDTO)service.GetType().GetMethod("Get").Invoke(service, new string[] { transformChangeDto.SourceFkId });
        }

        /// <summary>
        /// SourceTypeId 1 builds a key-only DTO for the named entity, and 2 throws
        /// NotSupportedException. Any other value returns null, which Transform then passes to the
        /// transformer.
        /// </summary>
        private IDTO CreateSourceDtoForDelete(TransformChangeDTO transformChangeDto)
        {
            if (transformChangeDto.SourceTypeId == 1)
            {
                switch (transformChangeDto.EntityName)
                {
                    case "Company":
                        return new CompanyHRDTO()
                        {
                            CompanyId = transformChangeDto.SourceFkId
                        };
                    case "Location":
                        return new LocationHRDTO()
                        {
                            LocationId = transformChangeDto.SourceFkId
                        };
                    case "Profession":
                        return new ProfessionHRDTO()
                        {
                            PersonelJobId = transformChangeDto.SourceFkId
                        };
                    case "Position":
                        return new PositionHRDTO()
                        {
                            PersonelTitleId = transformChangeDto.SourceFkId
                        };
                    case "Department":
                        return new DepartmentHRDTO()
                        {
                            DepartmentId = transformChangeDto.SourceFkId
                        };
                    case "DepartmentUnit":
                        return new DepartmentUnitHRDTO()
                        {
                            DepartmentUnitId = transformChangeDto.SourceFkId
                        };
                    case "Employee":
                        return new EmployeeHRDTO()
                        {
                            PersonelId = transformChangeDto.SourceFkId
                        };
                    default:
                        throw new Exception("Invalid EntityName");
                }
            }
            else if (transformChangeDto.SourceTypeId == 2)
            {
                throw new NotSupportedException();
            }

            return null;
        }

        /// <summary>
        /// Returns true when PayrollMode is "0" or "1", or when the entity is not in the skip list.
        /// With PayrollMode "2" (or the setting missing), "Profession" returns false and "Company"
        /// returns true.
        /// </summary>
        private bool GetProceed(TransformChangeDTO transformChangeDto)
        {
            string payrollMode = ConfigurationManager.AppSettings["PayrollMode"];

            return (payrollMode == "0" || payrollMode == "1" /* 0-BordroPlus, 1-NetisPersonel */) || !_skipListWithoutIntegration.Contains(transformChangeDto.EntityName);
        }
    }
}
