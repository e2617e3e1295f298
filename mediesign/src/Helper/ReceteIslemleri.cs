/*
 * Sends signed e-prescription documents to a SOAP service through the gercek client, covering add,
 * delete, query, and adding a diagnosis, an explanation or a drug explanation. Each of the six
 * public methods follows the same path. It sets TLS 1.2, may install a process-wide default web
 * proxy from settings read through the shared ESignHelper field, and builds a fresh client with
 * the doctor's user name and password. It then fills a request with the doctor identifier,
 * facility code, version and signed bytes, and calls one operation. The response's code, message
 * and warning go to es.w and, joined with '@', to es.f; the result is true if the call returned
 * and false if the try block caught an exception.
 */
using System;

using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Security;
using System.ServiceModel;
using System.Xml.Serialization;


namespace mediesign.Helper
{
    /// <summary>
    /// Holds no state besides es, so instances are interchangeable; each public method takes the
    /// doctor identifier, the service password, the signed document bytes and the facility code.
    /// </summary>
    class ReceteIslemleri
    {
        /// <summary>
        /// One ESignHelper shared by every method of this instance; it supplies the proxy settings
        /// and receives all output through w, f, dosyayaYaz and convertToXML.
        /// </summary>
        ESignHelper es = new ESignHelper();
        /// <summary>
        /// Submits a signed e-prescription through imzaliEreceteGiris. Unlike the other methods, it
        /// converts doktor and tesisKodu to numbers before the try block, so a non-numeric or
        /// out-of-range value throws FormatException or OverflowException to the caller instead of
        /// returning false; for example tesisKodu "3000000000" exceeds Int32 and overflows, while a
        /// null string converts to 0.
        /// </summary>
        public Boolean ekle(string doktor, string pass, byte[] signedFile, string tesisKodu)
        {
           // SecurityProtocol is a process-wide setting, so this assignment also applies to every
           // later HTTPS request in the process, not only to this call.
           System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
           

            Boolean cevapDurumu = false;
            es.w("ekle");
          

            // Only the exact string "1" enables the proxy; any other value skips this block, but a
            // proxy installed by an earlier call stays in WebRequest.DefaultWebProxy.
            if (es.getProxy() == "1")
            {
                String url = es.getProxyURL();
                String port = es.getProxyPORT();
                String user = es.getProxyUSER();
                String pass1 = es.getProxyPASS();
                // The address is url, a colon and port joined as text, so url must carry scheme
                // and host with no port or trailing path of its own; a malformed result makes the
                // constructor throw before the try block, so the exception reaches the caller. The
                // true argument makes local addresses bypass the proxy.
                System.Net.WebProxy proxy = new System.Net.WebProxy(url + ":" + port, true);
                proxy.Credentials = new System.Net.NetworkCredential(user, pass1);
                // The proxy goes into the static default rather than onto this client, so it is
                // shared by all later web requests in the process.
                System.Net.WebRequest.DefaultWebProxy = proxy;
            }
            

            // Created without arguments, so endpoint and binding come from the application's
            // configuration for this contract; a missing or invalid entry throws here, outside the
            // try block. A new client is built on every call.
            gercek.SaglikTesisiReceteIslemleriClient client = new gercek.SaglikTesisiReceteIslemleriClient();
            // Credentials must be set before the first operation call, because the client's
            // channel is created then and its credentials can no longer change afterwards.
            client.ClientCredentials.UserName.UserName = doktor;
            client.ClientCredentials.UserName.Password = pass;

            es.w("--istek--");
            gercek.imzaliEreceteGirisIstekDVO istek = new gercek.imzaliEreceteGirisIstekDVO();
            // The same string serves as the service user name and, parsed as a number, as the
            // doctor identity number in the request.
            istek.doktorTcKimlikNo=Convert.ToInt64(doktor);
            istek.imzaliErecete = signedFile;
            istek.tesisKodu=Convert.ToInt32(tesisKodu);
            // This request type has numeric fields, so the version is the integer 1 here, while
            // the other request types take the same values as strings.
            istek.surumNumarasi = 1;

            es.w("--servis--");
            try
            {
                es.w("Medula servisi başlatılıyor.");
                // Any fault, timeout or transport error thrown here skips all output below and
                // lands in the catch block.
                gercek.imzaliEreceteGirisCevapDVO cevap = client.imzaliEreceteGiris(istek);

                es.w("--cevap--");
                es.w("Servis başarılı.Cevap oluşturuldu.");

                // ereceteDVO may be absent from the response; a null response itself would throw
                // here and be caught, returning false.
                if ((cevap.ereceteDVO) != null)
                {
                    es.w("E-reçete cevabı temp/sonuc.xml olarak yazılıyor.");
                    es.w("--ereceteno--");
                    gercek.ereceteDVO cvp = cevap.ereceteDVO;

                    // The saved value is the prescription number returned by the service, written
                    // to TEMP followed by \ereceteno.txt; nothing is written when ereceteDVO is
                    // null.
                    es.dosyayaYaz(utils.Constants.TEMP + @"\ereceteno.txt", cvp.ereceteNo);
                }

                es.w("Servisten dönen cevap -->");
                es.w("Sonuç Kodu: " + cevap.sonucKodu);
                es.w("Sonuç Mesajı: " + cevap.sonucMesaji);
                es.w("Uyarı MEsajı: " + cevap.uyariMesaji);

                // The three fields are joined with '@' in the fixed order code, message, warning;
                // a null field becomes empty, so code "X" with message "M" and no warning gives
                // "X@M@".
                es.f(cevap.sonucKodu + "@" + cevap.sonucMesaji + "@" + cevap.uyariMesaji);
              

                // True only means the service answered without throwing; sonucKodu is not
                // examined, so a rejection reported in the result code still returns true.
                cevapDurumu = true;

            }
            catch (Exception ex)
            {
                // On failure only the exception message, without '@' separators, goes to es.f in
                // place of the joined result fields.
                es.w("Servis çağrılırken hata oluştu: " + ex.Message);
                es.f("Servis çağrılırken hata oluştu: " + ex.Message);

                string er = ex.Message;
                cevapDurumu = false;
            }

            return cevapDurumu;


        }

        /// <summary>
        /// Deletes a signed e-prescription through imzaliEreceteSil. Its request carries doktor,
        /// tesisKodu and the version as strings, so no conversion happens before the try block and
        /// the identifiers reach the service unchanged.
        /// </summary>
        public Boolean sil(string doktor, string pass, byte[] signedFile, string tesisKodu)
        {
           System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
           Boolean cevapDurumu = false;
            System.Net.WebProxy proxy;
            if (es.getProxy() == "1")
            {
                String url = es.getProxyURL();
                String port = es.getProxyPORT();
                String user = es.getProxyUSER();
                String pass1 = es.getProxyPASS();
                proxy = new System.Net.WebProxy(url + ":" + port, true);
                proxy.Credentials = new System.Net.NetworkCredential(user, pass1);
                System.Net.WebRequest.DefaultWebProxy = proxy;
            }
            

            gercek.SaglikTesisiReceteIslemleriClient client = new gercek.SaglikTesisiReceteIslemleriClient();


            client.ClientCredentials.UserName.UserName = doktor;
            client.ClientCredentials.UserName.Password = pass;



            gercek.imzaliEreceteSilIstekDVO istek = new gercek.imzaliEreceteSilIstekDVO();
            istek.doktorTcKimlikNo = doktor;
            istek.imzaliEreceteSil = signedFile;
            // The version is sent as the string "1" because this request type declares it as text.
            istek.surumNumarasi = "1";
            istek.tesisKodu = tesisKodu;

            try
            {
                es.w("Medula servisi başlatılıyor.Silme İşlemi:");
                // A null response would throw at the first field access below and be caught,
                // returning false.
                gercek.imzaliEreceteSilCevapDVO cevap = client.imzaliEreceteSil(istek);

                es.w("Servis başarılı.Cevap oluşturuldu.");
               
                es.w("Servisten dönen cevap -->");
                es.w("Sonuç Kodu: " + cevap.sonucKodu);
                es.w("Sonuç Mesajı: " + cevap.sonucMesaji);
                es.w("Uyarı MEsajı: " + cevap.uyariMesaji);

                es.f(cevap.sonucKodu + "@" + cevap.sonucMesaji + "@" + cevap.uyariMesaji);
                

                cevapDurumu = true;

            }
            catch (Exception ex)
            {
                es.w("Servis çağrılırken hata oluştu: " + ex.Message);
                es.f("Servis çağrılırken hata oluştu: " + ex.Message);

                string er = ex.Message;
                cevapDurumu = false;
            }

            return cevapDurumu;


        }

        /// <summary>
        /// Queries a signed e-prescription through imzaliEreceteSorgu, with the same request layout
        /// as sil; when the response carries a prescription, that object is also written out as
        /// XML.
        /// </summary>
        public Boolean sorgula(string doktor, string pass, byte[] signedFile, string tesisKodu)
        {
           System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
           Boolean cevapDurumu = false;
            System.Net.WebProxy proxy;
            if (es.getProxy() == "1")
            {
                String url = es.getProxyURL();
                String port = es.getProxyPORT();
                String user = es.getProxyUSER();
                String pass1 = es.getProxyPASS();
                proxy = new System.Net.WebProxy(url + ":" + port, true);
                proxy.Credentials = new System.Net.NetworkCredential(user, pass1);
                System.Net.WebRequest.DefaultWebProxy = proxy;
            }
            

            gercek.SaglikTesisiReceteIslemleriClient client = new gercek.SaglikTesisiReceteIslemleriClient();


            client.ClientCredentials.UserName.UserName = doktor;
            client.ClientCredentials.UserName.Password = pass;



            gercek.imzaliEreceteSorguIstekDVO istek = new gercek.imzaliEreceteSorguIstekDVO();
            istek.doktorTcKimlikNo = doktor;
            istek.imzaliEreceteSorgula = signedFile;
            istek.surumNumarasi = "1";
            istek.tesisKodu = tesisKodu;

            try
            {
                es.w("Medula servisi başlatılıyor.Sorgulama İşlemi:");
                gercek.imzaliEreceteSorguCevapDVO cevap = client.imzaliEreceteSorgu(istek);

                es.w("Servis başarılı.Cevap oluşturuldu.");
                // Only responses that carry a prescription produce a file, so a query that finds
                // none writes nothing here.
                if ((cevap.ereceteDVO) != null)
                {
                    es.w("E-reçete cevabı temp/sonuc.xml olarak yazılıyor.");
                    gercek.ereceteDVO cvp = cevap.ereceteDVO;
                    // convertToXML receives the prescription object and the path TEMP followed by
                    // \sonuc.xml.
                    es.convertToXML(cvp, utils.Constants.TEMP + @"\sonuc.xml");
                }
               es.w("Servisten dönen cevap -->");
                es.w("Sonuç Kodu: " + cevap.sonucKodu);
                es.w("Sonuç Mesajı: " + cevap.sonucMesaji);
                es.w("Uyarı MEsajı: " + cevap.uyariMesaji);
                es.f(cevap.sonucKodu + "@" + cevap.sonucMesaji + "@"+cevap.uyariMesaji );

                cevapDurumu = true;

            }
            catch (Exception ex)
            {
                es.w("Servis çağrılırken hata oluştu: " + ex.Message);
                es.f("Servis çağrılırken hata oluştu: " + ex.Message);

                string er = ex.Message;
                cevapDurumu = false;
            }

            return cevapDurumu;


        }


        /// <summary>
        /// Adds a diagnosis to a signed e-prescription through imzaliEreceteTaniEkle; the flow
        /// matches sil, and only the code, message and warning are read from the response.
        /// </summary>
        public Boolean taniekle(string doktor, string pass, byte[] signedFile, string tesisKodu)
        {
           System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
           Boolean cevapDurumu = false;
            System.Net.WebProxy proxy;
            if (es.getProxy() == "1")
            {
                String url = es.getProxyURL();
                String port = es.getProxyPORT();
                String user = es.getProxyUSER();
                String pass1 = es.getProxyPASS();
                proxy = new System.Net.WebProxy(url + ":" + port, true);
                proxy.Credentials = new System.Net.NetworkCredential(user, pass1);
                System.Net.WebRequest.DefaultWebProxy = proxy;
            }
            

            gercek.SaglikTesisiReceteIslemleriClient client = new gercek.SaglikTesisiReceteIslemleriClient();


            client.ClientCredentials.UserName.UserName = doktor;
            client.ClientCredentials.UserName.Password = pass;



            gercek.imzaliEreceteTaniEkleIstekDVO istek = new gercek.imzaliEreceteTaniEkleIstekDVO();
            istek.doktorTcKimlikNo = doktor;
            istek.imzaliEreceteTani = signedFile;
            istek.surumNumarasi = "1";
            istek.tesisKodu = tesisKodu;

            try
            {
                es.w("Medula servisi başlatılıyor.Sorgulama İşlemi:");
                gercek.imzaliEreceteTaniEkleCevapDVO cevap = client.imzaliEreceteTaniEkle(istek);

                es.w("Servis başarılı.Cevap oluşturuldu.");

                es.w("Servisten dönen cevap -->");
                es.w("Sonuç Kodu: " + cevap.sonucKodu);
                es.w("Sonuç Mesajı: " + cevap.sonucMesaji);
                es.w("Uyarı MEsajı: " + cevap.uyariMesaji);

                es.f(cevap.sonucKodu + "@" + cevap.sonucMesaji + "@" + cevap.uyariMesaji);
                
                cevapDurumu = true;

            }
            catch (Exception ex)
            {
                es.w("Servis çağrılırken hata oluştu: " + ex.Message);
                es.f("Servis çağrılırken hata oluştu: " + ex.Message);

                string er = ex.Message;
                cevapDurumu = false;
            }

            return cevapDurumu;


        }


        /// <summary>
        /// Adds an explanation through imzaliEreceteAciklamaEkle, following the same steps as
        /// taniekle, with the signed bytes placed in imzaliEreceteAciklama.
        /// </summary>
        public Boolean aciklamaekle(string doktor, string pass, byte[] signedFile, string tesisKodu)
        {
           System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
         
            Boolean cevapDurumu = false;
            System.Net.WebProxy proxy;
            if (es.getProxy() == "1")
            {
                String url = es.getProxyURL();
                String port = es.getProxyPORT();
                String user = es.getProxyUSER();
                String pass1 = es.getProxyPASS();
                proxy = new System.Net.WebProxy(url + ":" + port, true);
                proxy.Credentials = new System.Net.NetworkCredential(user, pass1);
                System.Net.WebRequest.DefaultWebProxy = proxy;
            }
            

            gercek.SaglikTesisiReceteIslemleriClient client = new gercek.SaglikTesisiReceteIslemleriClient();


            client.ClientCredentials.UserName.UserName = doktor;
            client.ClientCredentials.UserName.Password = pass;



            gercek.imzaliEreceteAciklamaEkleIstekDVO istek = new gercek.imzaliEreceteAciklamaEkleIstekDVO();
            istek.doktorTcKimlikNo = doktor;
            istek.imzaliEreceteAciklama = signedFile;
            istek.surumNumarasi = "1";
            istek.tesisKodu = tesisKodu;

            try
            {
                es.w("Medula servisi başlatılıyor.Sorgulama İşlemi:");
                gercek.imzaliEreceteAciklamaEkleCevapDVO cevap = client.imzaliEreceteAciklamaEkle(istek);

                es.w("Servis başarılı.Cevap oluşturuldu.");

                es.w("Servisten dönen cevap -->");
                es.w("Sonuç Kodu: " + cevap.sonucKodu);
                es.w("Sonuç Mesajı: " + cevap.sonucMesaji);
                es.w("Uyarı MEsajı: " + cevap.uyariMesaji);

                es.f(cevap.sonucKodu + "@" + cevap.sonucMesaji + "@" + cevap.uyariMesaji);
                
                cevapDurumu = true;

            }
            catch (Exception ex)
            {
                es.w("Servis çağrılırken hata oluştu: " + ex.Message);
                es.f("Servis çağrılırken hata oluştu: " + ex.Message);

                string er = ex.Message;
                cevapDurumu = false;
            }

            return cevapDurumu;


        }


        /// <summary>
        /// Adds a drug explanation through imzaliEreceteIlacAciklamaEkle, following the same steps
        /// as taniekle, with the signed bytes placed in imzaliEreceteIlacAciklama.
        /// </summary>
        public Boolean ilacaciklamaekle(string doktor, string pass, byte[] signedFile, string tesisKodu)
        {
           System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
           Boolean cevapDurumu = false;
            System.Net.WebProxy proxy;
            if (es.getProxy() == "1")
            {
                String url = es.getProxyURL();
                String port = es.getProxyPORT();
                String user = es.getProxyUSER();
                String pass1 = es.getProxyPASS();
                proxy = new System.Net.WebProxy(url + ":" + port, true);
                proxy.Credentials = new System.Net.NetworkCredential(user, pass1);
                System.Net.WebRequest.DefaultWebProxy = proxy;
            }
            

            gercek.SaglikTesisiReceteIslemleriClient client = new gercek.SaglikTesisiReceteIslemleriClient();


            client.ClientCredentials.UserName.UserName = doktor;
            client.ClientCredentials.UserName.Password = pass;



            gercek.imzaliEreceteIlacAciklamaEkleIstekDVO istek = new gercek.imzaliEreceteIlacAciklamaEkleIstekDVO();
            istek.doktorTcKimlikNo = doktor;
            istek.imzaliEreceteIlacAciklama = signedFile;
            istek.surumNumarasi = "1";
            istek.tesisKodu = tesisKodu;

            try
            {
                es.w("Medula servisi başlatılıyor.Sorgulama İşlemi:");
                gercek.imzaliEreceteIlacAciklamaEkleCevapDVO cevap = client.imzaliEreceteIlacAciklamaEkle(istek);

                es.w("Servis başarılı.Cevap oluşturuldu.");

                es.w("Servisten dönen cevap -->");
                es.w("Sonuç Kodu: " + cevap.sonucKodu);
                es.w("Sonuç Mesajı: " + cevap.sonucMesaji);
                es.w("Uyarı MEsajı: " + cevap.uyariMesaji);

                es.f(cevap.sonucKodu + "@" + cevap.sonucMesaji + "@" + cevap.uyariMesaji);

                
                cevapDurumu = true;

            }
            catch (Exception ex)
            {
                es.w("Servis çağrılırken hata oluştu: " + ex.Message);
                es.f("Servis çağrılırken hata oluştu: " + ex.Message);

                string er = ex.Message;
                cevapDurumu = false;
            }

            // A false result always comes from the catch block; an exception raised before the
            // try, during proxy setup or client construction, propagates to the caller instead.
            return cevapDurumu;


        }

    }
}
