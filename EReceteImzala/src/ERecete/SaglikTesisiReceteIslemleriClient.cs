// The rest of the service reference (client, message wrappers, data classes) that the generated interface
// SaglikTesisiReceteIslemleri.cs names. Only the operations this part calls carry data; the wrappers of the
// others are empty. The wire format matches the service stand-in in stubs/MedulaService.
namespace EReceteImzala.ERecete
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Serialization;

    public partial class SaglikTesisiReceteIslemleriClient : ClientBase<SaglikTesisiReceteIslemleri>
    {
        public SaglikTesisiReceteIslemleriClient()
        {
        }

        public SaglikTesisiReceteIslemleriClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public SaglikTesisiReceteIslemleriClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public ereceteSorguCevapDVO ereceteSorgula(ereceteSorguIstekDVO input)
        {
            return Channel.ereceteSorgula(new ereceteSorgulaRequest { input = input }).ereceteSorgulaReturn;
        }

        public imzaliEreceteGirisCevapDVO imzaliEreceteGiris(imzaliEreceteGirisIstekDVO input)
        {
            return Channel.imzaliEreceteGiris(new imzaliEreceteGirisRequest { input = input }).imzaliEreceteGirisReturn;
        }

        public imzaliEreceteSilCevapDVO imzaliEreceteSil(imzaliEreceteSilIstekDVO input)
        {
            return Channel.imzaliEreceteSil(new imzaliEreceteSilRequest { input = input }).imzaliEreceteSilReturn;
        }
    }

    [MessageContract(WrapperName = "ereceteSorgulaRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteSorgulaRequest
    {
        [MessageBodyMember(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", Order = 0)]
        public ereceteSorguIstekDVO input;
    }

    [MessageContract(WrapperName = "ereceteSorgulaResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteSorgulaResponse
    {
        [MessageBodyMember(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", Order = 0)]
        public ereceteSorguCevapDVO ereceteSorgulaReturn;
    }

    [MessageContract(WrapperName = "imzaliEreceteSorguRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteSorguRequest
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteSorguResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteSorguResponse
    {
    }

    [MessageContract(WrapperName = "ereceteListeSorguRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteListeSorguRequest
    {
    }

    [MessageContract(WrapperName = "ereceteListeSorguResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteListeSorguResponse
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteListeSorguRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteListeSorguRequest
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteListeSorguResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteListeSorguResponse
    {
    }

    [MessageContract(WrapperName = "ereceteGirisRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteGirisRequest
    {
    }

    [MessageContract(WrapperName = "ereceteGirisResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteGirisResponse
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteGirisRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteGirisRequest
    {
        [MessageBodyMember(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", Order = 0)]
        public imzaliEreceteGirisIstekDVO input;
    }

    [MessageContract(WrapperName = "imzaliEreceteGirisResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteGirisResponse
    {
        [MessageBodyMember(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", Order = 0)]
        public imzaliEreceteGirisCevapDVO imzaliEreceteGirisReturn;
    }

    [MessageContract(WrapperName = "ereceteSilRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteSilRequest
    {
    }

    [MessageContract(WrapperName = "ereceteSilResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteSilResponse
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteSilRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteSilRequest
    {
        [MessageBodyMember(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", Order = 0)]
        public imzaliEreceteSilIstekDVO input;
    }

    [MessageContract(WrapperName = "imzaliEreceteSilResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteSilResponse
    {
        [MessageBodyMember(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", Order = 0)]
        public imzaliEreceteSilCevapDVO imzaliEreceteSilReturn;
    }

    [MessageContract(WrapperName = "ereceteEhuOnayiRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteEhuOnayiRequest
    {
    }

    [MessageContract(WrapperName = "ereceteEhuOnayiResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteEhuOnayiResponse
    {
    }

    [MessageContract(WrapperName = "ereceteEhuOnayiIptalRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteEhuOnayiIptalRequest
    {
    }

    [MessageContract(WrapperName = "ereceteEhuOnayiIptalResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteEhuOnayiIptalResponse
    {
    }

    [MessageContract(WrapperName = "ereceteYatanHastaOnayiRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteYatanHastaOnayiRequest
    {
    }

    [MessageContract(WrapperName = "ereceteYatanHastaOnayiResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteYatanHastaOnayiResponse
    {
    }

    [MessageContract(WrapperName = "ereceteYatanHastaOnayiIptalRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteYatanHastaOnayiIptalRequest
    {
    }

    [MessageContract(WrapperName = "ereceteYatanHastaOnayiIptalResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteYatanHastaOnayiIptalResponse
    {
    }

    [MessageContract(WrapperName = "ereceteOnayRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteOnayRequest
    {
    }

    [MessageContract(WrapperName = "ereceteOnayResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteOnayResponse
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteOnayRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteOnayRequest
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteOnayResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteOnayResponse
    {
    }

    [MessageContract(WrapperName = "ereceteOnayIptalRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteOnayIptalRequest
    {
    }

    [MessageContract(WrapperName = "ereceteOnayIptalResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteOnayIptalResponse
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteOnayIptalRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteOnayIptalRequest
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteOnayIptalResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteOnayIptalResponse
    {
    }

    [MessageContract(WrapperName = "ereceteTaniEkleRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteTaniEkleRequest
    {
    }

    [MessageContract(WrapperName = "ereceteTaniEkleResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteTaniEkleResponse
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteTaniEkleRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteTaniEkleRequest
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteTaniEkleResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteTaniEkleResponse
    {
    }

    [MessageContract(WrapperName = "ereceteAciklamaEkleRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteAciklamaEkleRequest
    {
    }

    [MessageContract(WrapperName = "ereceteAciklamaEkleResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteAciklamaEkleResponse
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteAciklamaEkleRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteAciklamaEkleRequest
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteAciklamaEkleResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteAciklamaEkleResponse
    {
    }

    [MessageContract(WrapperName = "ereceteIlacAciklamaEkleRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteIlacAciklamaEkleRequest
    {
    }

    [MessageContract(WrapperName = "ereceteIlacAciklamaEkleResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class ereceteIlacAciklamaEkleResponse
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteIlacAciklamaEkleRequest", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteIlacAciklamaEkleRequest
    {
    }

    [MessageContract(WrapperName = "imzaliEreceteIlacAciklamaEkleResponse", WrapperNamespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", IsWrapped = true)]
    public partial class imzaliEreceteIlacAciklamaEkleResponse
    {
    }

    [XmlType(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr")]
    public partial class ereceteSorguIstekDVO
    {
        public long doktorTcKimlikNo;
        public string ereceteNo;
        public int tesisKodu;
    }

    [XmlType(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr")]
    public partial class ereceteSorguCevapDVO
    {
        public string sonucKodu;
        public string sonucMesaji;
        public string uyariMesaji;
        public ereceteDVO ereceteDVO;
    }

    [XmlType(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr")]
    public partial class imzaliEreceteGirisIstekDVO
    {
        public long doktorTcKimlikNo;
        public int tesisKodu;
        public int surumNumarasi;
        public byte[] imzaliErecete;
    }

    [XmlType(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr")]
    public partial class imzaliEreceteGirisCevapDVO
    {
        public string sonucKodu;
        public string sonucMesaji;
        public string uyariMesaji;
        public ereceteDVO ereceteDVO;
    }

    [XmlType(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr")]
    public partial class imzaliEreceteSilIstekDVO
    {
        public string doktorTcKimlikNo;
        public string tesisKodu;
        public string surumNumarasi;
        public byte[] imzaliEreceteSil;
    }

    [XmlType(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr")]
    public partial class imzaliEreceteSilCevapDVO
    {
        public string sonucKodu;
        public string sonucMesaji;
        public string uyariMesaji;
    }

    [XmlType(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr")]
    public partial class ereceteDVO
    {
        public string ereceteNo;
    }
}
