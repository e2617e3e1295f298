namespace EReceteImzala.ERecete
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://servisler.ws.eczane.gss.sgk.gov.tr", ConfigurationName="ERecete.SaglikTesisiReceteIslemleri")]
    public interface SaglikTesisiReceteIslemleri
    {
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteSorgulaRequest) of message ereceteSorgulaRequest does not match the default value (ereceteSorgula)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteSorgula", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteSorgulaRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteSorgulaReturn")]
        ereceteSorgulaResponse ereceteSorgula(ereceteSorgulaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteSorgulaRequest) of message ereceteSorgulaRequest does not match the default value (ereceteSorgula)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteSorgula", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteSorgulaRes" +
            "ponse")]
        System.Threading.Tasks.Task<ereceteSorgulaResponse> ereceteSorgulaAsync(ereceteSorgulaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteSorguRequest) of message imzaliEreceteSorguRequest does not match the default value (imzaliEreceteSorgu)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteSorgu", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliEreceteSorg" +
            "uResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteSorguReturn")]
        imzaliEreceteSorguResponse imzaliEreceteSorgu(imzaliEreceteSorguRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteSorguRequest) of message imzaliEreceteSorguRequest does not match the default value (imzaliEreceteSorgu)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteSorgu", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliEreceteSorg" +
            "uResponse")]
        System.Threading.Tasks.Task<imzaliEreceteSorguResponse> imzaliEreceteSorguAsync(imzaliEreceteSorguRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteListeSorguRequest) of message ereceteListeSorguRequest does not match the default value (ereceteListeSorgu)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteListeSorgu", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteListeS" +
            "orguResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteListeSorguReturn")]
        ereceteListeSorguResponse ereceteListeSorgu(ereceteListeSorguRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteListeSorguRequest) of message ereceteListeSorguRequest does not match the default value (ereceteListeSorgu)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteListeSorgu", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteListeS" +
            "orguResponse")]
        System.Threading.Tasks.Task<ereceteListeSorguResponse> ereceteListeSorguAsync(ereceteListeSorguRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteListeSorguRequest) of message imzaliEreceteListeSorguRequest does not match the default value (imzaliEreceteListeSorgu)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteListeSorgu", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliEre" +
            "ceteListeSorguResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteListeSorguReturn")]
        imzaliEreceteListeSorguResponse imzaliEreceteListeSorgu(imzaliEreceteListeSorguRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteListeSorguRequest) of message imzaliEreceteListeSorguRequest does not match the default value (imzaliEreceteListeSorgu)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteListeSorgu", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliEre" +
            "ceteListeSorguResponse")]
        System.Threading.Tasks.Task<imzaliEreceteListeSorguResponse> imzaliEreceteListeSorguAsync(imzaliEreceteListeSorguRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteGirisRequest) of message ereceteGirisRequest does not match the default value (ereceteGiris)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteGiris", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteGiris" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteGirisReturn")]
        ereceteGirisResponse ereceteGiris(ereceteGirisRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteGirisRequest) of message ereceteGirisRequest does not match the default value (ereceteGiris)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteGiris", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteGiris" +
            "Response")]
        System.Threading.Tasks.Task<ereceteGirisResponse> ereceteGirisAsync(ereceteGirisRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteGirisRequest) of message imzaliEreceteGirisRequest does not match the default value (imzaliEreceteGiris)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteGiris", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliEre" +
            "ceteGirisResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteGirisReturn")]
        imzaliEreceteGirisResponse imzaliEreceteGiris(imzaliEreceteGirisRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteGirisRequest) of message imzaliEreceteGirisRequest does not match the default value (imzaliEreceteGiris)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteGiris", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliEre" +
            "ceteGirisResponse")]
        System.Threading.Tasks.Task<imzaliEreceteGirisResponse> imzaliEreceteGirisAsync(imzaliEreceteGirisRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteSilRequest) of message ereceteSilRequest does not match the default value (ereceteSil)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteSil", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteSilR" +
            "esponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteSilReturn")]
        ereceteSilResponse ereceteSil(ereceteSilRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteSilRequest) of message ereceteSilRequest does not match the default value (ereceteSil)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteSil", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteSilR" +
            "esponse")]
        System.Threading.Tasks.Task<ereceteSilResponse> ereceteSilAsync(ereceteSilRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteSilRequest) of message imzaliEreceteSilRequest does not match the default value (imzaliEreceteSil)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteSil", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliE" +
            "receteSilResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteSilReturn")]
        imzaliEreceteSilResponse imzaliEreceteSil(imzaliEreceteSilRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteSilRequest) of message imzaliEreceteSilRequest does not match the default value (imzaliEreceteSil)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteSil", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliE" +
            "receteSilResponse")]
        System.Threading.Tasks.Task<imzaliEreceteSilResponse> imzaliEreceteSilAsync(imzaliEreceteSilRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteEhuOnayiRequest) of message ereceteEhuOnayiRequest does not match the default value (ereceteEhuOnayi)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteEhuOnayi", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteEhu" +
            "OnayiResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteEhuOnayiReturn")]
        ereceteEhuOnayiResponse ereceteEhuOnayi(ereceteEhuOnayiRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteEhuOnayiRequest) of message ereceteEhuOnayiRequest does not match the default value (ereceteEhuOnayi)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteEhuOnayi", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteEhu" +
            "OnayiResponse")]
        System.Threading.Tasks.Task<ereceteEhuOnayiResponse> ereceteEhuOnayiAsync(ereceteEhuOnayiRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteEhuOnayiIptalRequest) of message ereceteEhuOnayiIptalRequest does not match the default value (ereceteEhuOnayiIptal)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteEhuOnayiIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ere" +
            "ceteEhuOnayiIptalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteEhuOnayiIptalReturn")]
        ereceteEhuOnayiIptalResponse ereceteEhuOnayiIptal(ereceteEhuOnayiIptalRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteEhuOnayiIptalRequest) of message ereceteEhuOnayiIptalRequest does not match the default value (ereceteEhuOnayiIptal)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteEhuOnayiIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ere" +
            "ceteEhuOnayiIptalResponse")]
        System.Threading.Tasks.Task<ereceteEhuOnayiIptalResponse> ereceteEhuOnayiIptalAsync(ereceteEhuOnayiIptalRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteYatanHastaOnayiRequest) of message ereceteYatanHastaOnayiRequest does not match the default value (ereceteYatanHastaOnayi)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteYatanHastaOnayi", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/e" +
            "receteYatanHastaOnayiResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteYatanHastaOnayiReturn")]
        ereceteYatanHastaOnayiResponse ereceteYatanHastaOnayi(ereceteYatanHastaOnayiRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteYatanHastaOnayiRequest) of message ereceteYatanHastaOnayiRequest does not match the default value (ereceteYatanHastaOnayi)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteYatanHastaOnayi", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/e" +
            "receteYatanHastaOnayiResponse")]
        System.Threading.Tasks.Task<ereceteYatanHastaOnayiResponse> ereceteYatanHastaOnayiAsync(ereceteYatanHastaOnayiRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteYatanHastaOnayiIptalRequest) of message ereceteYatanHastaOnayiIptalRequest does not match the default value (ereceteYatanHastaOnayiIptal)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteYatanHastaOnayiIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/" +
            "ereceteYatanHastaOnayiIptalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteYatanHastaOnayiIptalReturn")]
        ereceteYatanHastaOnayiIptalResponse ereceteYatanHastaOnayiIptal(ereceteYatanHastaOnayiIptalRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteYatanHastaOnayiIptalRequest) of message ereceteYatanHastaOnayiIptalRequest does not match the default value (ereceteYatanHastaOnayiIptal)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteYatanHastaOnayiIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/" +
            "ereceteYatanHastaOnayiIptalResponse")]
        System.Threading.Tasks.Task<ereceteYatanHastaOnayiIptalResponse> ereceteYatanHastaOnayiIptalAsync(ereceteYatanHastaOnayiIptalRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteOnayRequest) of message ereceteOnayRequest does not match the default value (ereceteOnay)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteOnay", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteOnayR" +
            "esponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteOnayReturn")]
        ereceteOnayResponse ereceteOnay(ereceteOnayRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteOnayRequest) of message ereceteOnayRequest does not match the default value (ereceteOnay)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteOnay", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteOnayR" +
            "esponse")]
        System.Threading.Tasks.Task<ereceteOnayResponse> ereceteOnayAsync(ereceteOnayRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteOnayRequest) of message imzaliEreceteOnayRequest does not match the default value (imzaliEreceteOnay)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteOnay", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliE" +
            "receteOnayResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteOnayReturn")]
        imzaliEreceteOnayResponse imzaliEreceteOnay(imzaliEreceteOnayRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteOnayRequest) of message imzaliEreceteOnayRequest does not match the default value (imzaliEreceteOnay)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteOnay", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliE" +
            "receteOnayResponse")]
        System.Threading.Tasks.Task<imzaliEreceteOnayResponse> imzaliEreceteOnayAsync(imzaliEreceteOnayRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteOnayIptalRequest) of message ereceteOnayIptalRequest does not match the default value (ereceteOnayIptal)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteOnayIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/erec" +
            "eteOnayIptalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteOnayIptalReturn")]
        ereceteOnayIptalResponse ereceteOnayIptal(ereceteOnayIptalRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteOnayIptalRequest) of message ereceteOnayIptalRequest does not match the default value (ereceteOnayIptal)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteOnayIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/erec" +
            "eteOnayIptalResponse")]
        System.Threading.Tasks.Task<ereceteOnayIptalResponse> ereceteOnayIptalAsync(ereceteOnayIptalRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteOnayIptalRequest) of message imzaliEreceteOnayIptalRequest does not match the default value (imzaliEreceteOnayIptal)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteOnayIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imza" +
            "liEreceteOnayIptalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteOnayIptalReturn")]
        imzaliEreceteOnayIptalResponse imzaliEreceteOnayIptal(imzaliEreceteOnayIptalRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteOnayIptalRequest) of message imzaliEreceteOnayIptalRequest does not match the default value (imzaliEreceteOnayIptal)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteOnayIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imza" +
            "liEreceteOnayIptalResponse")]
        System.Threading.Tasks.Task<imzaliEreceteOnayIptalResponse> imzaliEreceteOnayIptalAsync(imzaliEreceteOnayIptalRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteTaniEkleRequest) of message ereceteTaniEkleRequest does not match the default value (ereceteTaniEkle)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteTaniEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/erec" +
            "eteTaniEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteTaniEkleReturn")]
        ereceteTaniEkleResponse ereceteTaniEkle(ereceteTaniEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteTaniEkleRequest) of message ereceteTaniEkleRequest does not match the default value (ereceteTaniEkle)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteTaniEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/erec" +
            "eteTaniEkleResponse")]
        System.Threading.Tasks.Task<ereceteTaniEkleResponse> ereceteTaniEkleAsync(ereceteTaniEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteTaniEkleRequest) of message imzaliEreceteTaniEkleRequest does not match the default value (imzaliEreceteTaniEkle)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteTaniEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imz" +
            "aliEreceteTaniEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteTaniEkleReturn")]
        imzaliEreceteTaniEkleResponse imzaliEreceteTaniEkle(imzaliEreceteTaniEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteTaniEkleRequest) of message imzaliEreceteTaniEkleRequest does not match the default value (imzaliEreceteTaniEkle)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteTaniEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imz" +
            "aliEreceteTaniEkleResponse")]
        System.Threading.Tasks.Task<imzaliEreceteTaniEkleResponse> imzaliEreceteTaniEkleAsync(imzaliEreceteTaniEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteAciklamaEkleRequest) of message ereceteAciklamaEkleRequest does not match the default value (ereceteAciklamaEkle)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/er" +
            "eceteAciklamaEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteAciklamaEkleReturn")]
        ereceteAciklamaEkleResponse ereceteAciklamaEkle(ereceteAciklamaEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteAciklamaEkleRequest) of message ereceteAciklamaEkleRequest does not match the default value (ereceteAciklamaEkle)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/er" +
            "eceteAciklamaEkleResponse")]
        System.Threading.Tasks.Task<ereceteAciklamaEkleResponse> ereceteAciklamaEkleAsync(ereceteAciklamaEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteAciklamaEkleRequest) of message imzaliEreceteAciklamaEkleRequest does not match the default value (imzaliEreceteAciklamaEkle)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/i" +
            "mzaliEreceteAciklamaEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteAciklamaEkleReturn")]
        imzaliEreceteAciklamaEkleResponse imzaliEreceteAciklamaEkle(imzaliEreceteAciklamaEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteAciklamaEkleRequest) of message imzaliEreceteAciklamaEkleRequest does not match the default value (imzaliEreceteAciklamaEkle)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/i" +
            "mzaliEreceteAciklamaEkleResponse")]
        System.Threading.Tasks.Task<imzaliEreceteAciklamaEkleResponse> imzaliEreceteAciklamaEkleAsync(imzaliEreceteAciklamaEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteIlacAciklamaEkleRequest) of message ereceteIlacAciklamaEkleRequest does not match the default value (ereceteIlacAciklamaEkle)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteIlacAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri" +
            "/ereceteIlacAciklamaEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteIlacAciklamaEkleReturn")]
        ereceteIlacAciklamaEkleResponse ereceteIlacAciklamaEkle(ereceteIlacAciklamaEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ereceteIlacAciklamaEkleRequest) of message ereceteIlacAciklamaEkleRequest does not match the default value (ereceteIlacAciklamaEkle)
        [System.ServiceModel.OperationContractAttribute(Action="ereceteIlacAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri" +
            "/ereceteIlacAciklamaEkleResponse")]
        System.Threading.Tasks.Task<ereceteIlacAciklamaEkleResponse> ereceteIlacAciklamaEkleAsync(ereceteIlacAciklamaEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteIlacAciklamaEkleRequest) of message imzaliEreceteIlacAciklamaEkleRequest does not match the default value (imzaliEreceteIlacAciklamaEkle)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteIlacAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri" +
            "/imzaliEreceteIlacAciklamaEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteIlacAciklamaEkleReturn")]
        imzaliEreceteIlacAciklamaEkleResponse imzaliEreceteIlacAciklamaEkle(imzaliEreceteIlacAciklamaEkleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imzaliEreceteIlacAciklamaEkleRequest) of message imzaliEreceteIlacAciklamaEkleRequest does not match the default value (imzaliEreceteIlacAciklamaEkle)
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteIlacAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri" +
            "/imzaliEreceteIlacAciklamaEkleResponse")]
        System.Threading.Tasks.Task<imzaliEreceteIlacAciklamaEkleResponse> imzaliEreceteIlacAciklamaEkleAsync(imzaliEreceteIlacAciklamaEkleRequest request);
    }
}
