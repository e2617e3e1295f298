// Stand-in for the prescription web service (SaglikTesisiReceteIslemleri): the contract of the operations that
// 017 and 022 call, on the same wire format as their service references (wrapped message contracts,
// XmlSerializer). Numbers that the clients send typed are read here as text.
using System.ServiceModel;
using System.Xml.Serialization;

namespace MedulaService
{
    /// <summary>
    /// Declares the seven operations for a WCF host. Each takes a wrapped request whose single body
    /// member, input, holds a request DVO. Each answers with a wrapped response whose single member
    /// carries a CevapDVO, all in the service namespace and serialized with XmlSerializer. The
    /// signed requests share ImzaliIstekDVO's fields and add one byte array each. The wire uses the
    /// wrapper and member names, not the class names, so CevapResponse travels as
    /// imzaliEreceteSilResponse.
    /// </summary>
    [ServiceContract(Namespace = Ns.Service, ConfigurationName = "SaglikTesisiReceteIslemleri")]
    public interface ISaglikTesisiReceteIslemleri
    {
        [OperationContract(Action = "ereceteSorgula", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        ereceteSorgulaResponse ereceteSorgula(ereceteSorgulaRequest request);

        [OperationContract(Action = "imzaliEreceteGiris", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        imzaliEreceteGirisResponse imzaliEreceteGiris(imzaliEreceteGirisRequest request);

        [OperationContract(Action = "imzaliEreceteSil", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        CevapResponse imzaliEreceteSil(imzaliEreceteSilRequest request);

        [OperationContract(Action = "imzaliEreceteSorgu", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        imzaliEreceteSorguResponse imzaliEreceteSorgu(imzaliEreceteSorguRequest request);

        [OperationContract(Action = "imzaliEreceteTaniEkle", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        imzaliEreceteTaniEkleResponse imzaliEreceteTaniEkle(imzaliEreceteTaniEkleRequest request);

        [OperationContract(Action = "imzaliEreceteAciklamaEkle", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        imzaliEreceteAciklamaEkleResponse imzaliEreceteAciklamaEkle(imzaliEreceteAciklamaEkleRequest request);

        [OperationContract(Action = "imzaliEreceteIlacAciklamaEkle", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        imzaliEreceteIlacAciklamaEkleResponse imzaliEreceteIlacAciklamaEkle(imzaliEreceteIlacAciklamaEkleRequest request);
    }

    internal static class Ns
    {
        public const string Service = "http://servisler.ws.eczane.gss.sgk.gov.tr";
    }

    [XmlType(Namespace = Ns.Service)]
    public class ereceteSorguIstekDVO
    {
        public string doktorTcKimlikNo;
        public string ereceteNo;
        public string tesisKodu;
    }

    /// <summary>Every signed request: the doctor, the facility, the version and the signed document.</summary>
    [XmlType(Namespace = Ns.Service)]
    public class ImzaliIstekDVO
    {
        public string doktorTcKimlikNo;
        public string tesisKodu;
        public string surumNumarasi;
    }

    [XmlType("imzaliEreceteGirisIstekDVO", Namespace = Ns.Service)]
    public class imzaliEreceteGirisIstekDVO : ImzaliIstekDVO { public byte[] imzaliErecete; }

    [XmlType("imzaliEreceteSilIstekDVO", Namespace = Ns.Service)]
    public class imzaliEreceteSilIstekDVO : ImzaliIstekDVO { public byte[] imzaliEreceteSil; }

    [XmlType("imzaliEreceteSorguIstekDVO", Namespace = Ns.Service)]
    public class imzaliEreceteSorguIstekDVO : ImzaliIstekDVO { public byte[] imzaliEreceteSorgula; }

    [XmlType("imzaliEreceteTaniEkleIstekDVO", Namespace = Ns.Service)]
    public class imzaliEreceteTaniEkleIstekDVO : ImzaliIstekDVO { public byte[] imzaliEreceteTani; }

    [XmlType("imzaliEreceteAciklamaEkleIstekDVO", Namespace = Ns.Service)]
    public class imzaliEreceteAciklamaEkleIstekDVO : ImzaliIstekDVO { public byte[] imzaliEreceteAciklama; }

    [XmlType("imzaliEreceteIlacAciklamaEkleIstekDVO", Namespace = Ns.Service)]
    public class imzaliEreceteIlacAciklamaEkleIstekDVO : ImzaliIstekDVO { public byte[] imzaliEreceteIlacAciklama; }

    [XmlType(Namespace = Ns.Service)]
    public class CevapDVO
    {
        public string sonucKodu;
        public string sonucMesaji;
        public string uyariMesaji;
        public ereceteDVO ereceteDVO;
    }

    [XmlType(Namespace = Ns.Service)]
    public class ereceteDVO
    {
        public string ereceteNo;
    }

    [MessageContract(WrapperName = "ereceteSorgulaRequest", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class ereceteSorgulaRequest { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public ereceteSorguIstekDVO input; }

    [MessageContract(WrapperName = "imzaliEreceteGirisRequest", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteGirisRequest { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public imzaliEreceteGirisIstekDVO input; }

    [MessageContract(WrapperName = "imzaliEreceteSilRequest", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteSilRequest { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public imzaliEreceteSilIstekDVO input; }

    [MessageContract(WrapperName = "imzaliEreceteSorguRequest", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteSorguRequest { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public imzaliEreceteSorguIstekDVO input; }

    [MessageContract(WrapperName = "imzaliEreceteTaniEkleRequest", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteTaniEkleRequest { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public imzaliEreceteTaniEkleIstekDVO input; }

    [MessageContract(WrapperName = "imzaliEreceteAciklamaEkleRequest", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteAciklamaEkleRequest { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public imzaliEreceteAciklamaEkleIstekDVO input; }

    [MessageContract(WrapperName = "imzaliEreceteIlacAciklamaEkleRequest", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteIlacAciklamaEkleRequest { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public imzaliEreceteIlacAciklamaEkleIstekDVO input; }

    [MessageContract(WrapperName = "ereceteSorgulaResponse", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class ereceteSorgulaResponse { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public CevapDVO ereceteSorgulaReturn; }

    [MessageContract(WrapperName = "imzaliEreceteGirisResponse", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteGirisResponse { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public CevapDVO imzaliEreceteGirisReturn; }

    [MessageContract(WrapperName = "imzaliEreceteSilResponse", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class CevapResponse { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public CevapDVO imzaliEreceteSilReturn; }

    [MessageContract(WrapperName = "imzaliEreceteSorguResponse", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteSorguResponse { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public CevapDVO imzaliEreceteSorguReturn; }

    [MessageContract(WrapperName = "imzaliEreceteTaniEkleResponse", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteTaniEkleResponse { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public CevapDVO imzaliEreceteTaniEkleReturn; }

    [MessageContract(WrapperName = "imzaliEreceteAciklamaEkleResponse", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteAciklamaEkleResponse { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public CevapDVO imzaliEreceteAciklamaEkleReturn; }

    [MessageContract(WrapperName = "imzaliEreceteIlacAciklamaEkleResponse", WrapperNamespace = Ns.Service, IsWrapped = true)]
    public class imzaliEreceteIlacAciklamaEkleResponse { [MessageBodyMember(Namespace = Ns.Service, Order = 0)] public CevapDVO imzaliEreceteIlacAciklamaEkleReturn; }
}
