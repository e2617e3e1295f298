namespace mediesign.gercek {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://servisler.ws.eczane.gss.sgk.gov.tr", ConfigurationName="gercek.SaglikTesisiReceteIslemleri")]
    public interface SaglikTesisiReceteIslemleri {
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteSorgula", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteSorgula" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteSorgulaReturn")]
        mediesign.gercek.ereceteSorgulaResponse ereceteSorgula(mediesign.gercek.ereceteSorgulaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteSorgu", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliEreceteSorg" +
            "uResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteSorguReturn")]
        mediesign.gercek.imzaliEreceteSorguResponse imzaliEreceteSorgu(mediesign.gercek.imzaliEreceteSorguRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteListeSorgu", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteListeSor" +
            "guResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteListeSorguReturn")]
        mediesign.gercek.ereceteListeSorguResponse ereceteListeSorgu(mediesign.gercek.ereceteListeSorguRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteListeSorgu", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliErec" +
            "eteListeSorguResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteListeSorguReturn")]
        mediesign.gercek.imzaliEreceteListeSorguResponse imzaliEreceteListeSorgu(mediesign.gercek.imzaliEreceteListeSorguRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteGiris", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteGiri" +
            "sResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteGirisReturn")]
        mediesign.gercek.ereceteGirisResponse ereceteGiris(mediesign.gercek.ereceteGirisRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteGiris", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliEreceteG" +
            "irisResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteGirisReturn")]
        mediesign.gercek.imzaliEreceteGirisResponse imzaliEreceteGiris(mediesign.gercek.imzaliEreceteGirisRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteSil", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteSilRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteSilReturn")]
        mediesign.gercek.ereceteSilResponse ereceteSil(mediesign.gercek.ereceteSilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteSil", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliEreceteS" +
            "ilResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteSilReturn")]
        mediesign.gercek.imzaliEreceteSilResponse imzaliEreceteSil(mediesign.gercek.imzaliEreceteSilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteEhuOnayi", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteEhuOnay" +
            "iResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteEhuOnayiReturn")]
        mediesign.gercek.ereceteEhuOnayiResponse ereceteEhuOnayi(mediesign.gercek.ereceteEhuOnayiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteEhuOnayiIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteEhuOn" +
            "ayiIptalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteEhuOnayiIptalReturn")]
        mediesign.gercek.ereceteEhuOnayiIptalResponse ereceteEhuOnayiIptal(mediesign.gercek.ereceteEhuOnayiIptalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteYatanHastaOnayi", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteYatan" +
            "HastaOnayiResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteYatanHastaOnayiReturn")]
        mediesign.gercek.ereceteYatanHastaOnayiResponse ereceteYatanHastaOnayi(mediesign.gercek.ereceteYatanHastaOnayiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteYatanHastaOnayiIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteYatan" +
            "HastaOnayiIptalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteYatanHastaOnayiIptalReturn")]
        mediesign.gercek.ereceteYatanHastaOnayiIptalResponse ereceteYatanHastaOnayiIptal(mediesign.gercek.ereceteYatanHastaOnayiIptalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteOnay", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteOnayResp" +
            "onse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteOnayReturn")]
        mediesign.gercek.ereceteOnayResponse ereceteOnay(mediesign.gercek.ereceteOnayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteOnay", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliErece" +
            "teOnayResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteOnayReturn")]
        mediesign.gercek.imzaliEreceteOnayResponse imzaliEreceteOnay(mediesign.gercek.imzaliEreceteOnayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteOnayIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteOnay" +
            "IptalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteOnayIptalReturn")]
        mediesign.gercek.ereceteOnayIptalResponse ereceteOnayIptal(mediesign.gercek.ereceteOnayIptalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteOnayIptal", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliEre" +
            "ceteOnayIptalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteOnayIptalReturn")]
        mediesign.gercek.imzaliEreceteOnayIptalResponse imzaliEreceteOnayIptal(mediesign.gercek.imzaliEreceteOnayIptalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteTaniEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteTaniE" +
            "kleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteTaniEkleReturn")]
        mediesign.gercek.ereceteTaniEkleResponse ereceteTaniEkle(mediesign.gercek.ereceteTaniEkleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteTaniEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imzaliErece" +
            "teTaniEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteTaniEkleReturn")]
        mediesign.gercek.imzaliEreceteTaniEkleResponse imzaliEreceteTaniEkle(mediesign.gercek.imzaliEreceteTaniEkleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/ereceteAc" +
            "iklamaEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteAciklamaEkleReturn")]
        mediesign.gercek.ereceteAciklamaEkleResponse ereceteAciklamaEkle(mediesign.gercek.ereceteAciklamaEkleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imza" +
            "liEreceteAciklamaEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteAciklamaEkleReturn")]
        mediesign.gercek.imzaliEreceteAciklamaEkleResponse imzaliEreceteAciklamaEkle(mediesign.gercek.imzaliEreceteAciklamaEkleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ereceteIlacAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/erece" +
            "teIlacAciklamaEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ereceteIlacAciklamaEkleReturn")]
        mediesign.gercek.ereceteIlacAciklamaEkleResponse ereceteIlacAciklamaEkle(mediesign.gercek.ereceteIlacAciklamaEkleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="imzaliEreceteIlacAciklamaEkle", ReplyAction="http://servisler.ws.eczane.gss.sgk.gov.tr/SaglikTesisiReceteIslemleri/imza" +
            "liEreceteIlacAciklamaEkleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="imzaliEreceteIlacAciklamaEkleReturn")]
        mediesign.gercek.imzaliEreceteIlacAciklamaEkleResponse imzaliEreceteIlacAciklamaEkle(mediesign.gercek.imzaliEreceteIlacAciklamaEkleRequest request);
    }
}
