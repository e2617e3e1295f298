/*
 * Builds self-closing img tags carrying the "ui" and "image" class names, plus "avatar" for
 * avatars, as chainable HtmlTag objects. FrameImage and ProfileImage turn raw bytes into a base64
 * data URI, so the picture travels inside the src attribute itself rather than as a separate
 * request. When they are given null, each falls back to its own built-in data URI constant.
 * ImageLink instead puts the classes on an anchor and nests a bare img inside it. Every method
 * builds and returns a fresh tag on each call, and no state is shared between calls beyond the two
 * constants.
 */
using System;
using System.Web.Mvc;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class ImageExtensions
    {
        /// <summary>
        /// Produces an img with the classes "ui avatar image" and the given src, followed by a span
        /// whose text is the avatar string.
        /// </summary>
        public static HtmlTag Avatar(this HtmlHelper helper, string src, string avatar)
        {
            // NoClosingTag makes the img render as a void element, with no separate closing tag
            // for content to land in.
            return new HtmlTag("img").NoClosingTag()
                .AddClasses("ui", "avatar", "image")
                .Attr("src", src)
                .After(new SpanTag().Text(avatar));
        }

        /// <summary>
        /// This is the plain form of Avatar, with the same void img and src but without "avatar"
        /// and without the trailing span.
        /// </summary>
        public static HtmlTag Image(this HtmlHelper helper, string src)
        {
            return new HtmlTag("img").NoClosingTag()
                .AddClasses("ui", "image")
                .Attr("src", src);
        }

        /// <summary>
        /// This is the data URI FrameImage uses when it is handed null bytes; it is internal, so
        /// other code in the same assembly can refer to it too.
        /// </summary>
        internal const string emptyFrameImageSrc = "data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAA8AAAAMcAQMAAACl5F6MAAAABlBMVEW8vsDn6OnyCdevAAAACXBIWXMAAAsTAAALEwEAmpwYAAAEbUlEQVR4AezBMQEAAADCoPVP7WsIoAcAAAAAAAAAAAAAAAAAAAAAAIydO0iOk4eCAGyVXNEuukF0FB1NHE1H0RG0ZEHRf5A99WYMk1T+Kvolw+vVjBf+CkMLoRCFWQkuqCquB3QOOQKrCpwBKJ1i6Jxk/EzTubaArgAHQOeyjhu8aMEafUrYolLjLRMfLrpw5cMYadeBnTLcrwN7ZXi+DhyuCi8GG/xy8Gyw3SRe7n7cLzfnajah5z87keFJ//lYf0WAAq+vv+rDX+fir+zpr2Xqr95qrle/ywr9OxX+/nF19fGRmR/yrzCJCudRqNHiNDHhIlquTBgCF2aX3V2BwYT9nUYdNoNojnqjiKJ56q0xiRaok4EsWqQO2EW0RJ3wQbTMvDc6iFaYswEvkx5Hnf8E0Tx1xhcfj3gh1lhOLHVWnx8vLvBq/FAnYpGBhwEElVfjhyETjVjj5bFanATpLrHIcpDkIstpJRdZLmRykaW63CLLMZKLLGeVXGS5jvlFluZKq8k1lnGMXGMZuck1lnsVu8ZydybXWOYj5BrLDIxcY5lz8mrML/JupPIC02osf3tyjeVqY9dYikys8QlTAUIsFovFYrFYLJaIP8hq8D4GG2ywwQYbbLDBBhtssMEGG2ywwQYb3N9+G/ePwQYbbLDBBhtssMEGG5yhA3ugqcARmFXgDKwqcAGgAsu+J1zYy94UXDjIRxosH+crwUm2euHCWX43Fy7YciUYI9N1YIeRavDpsMdIM9jgs+BOh4PBavA3ras6aMFRC06TEpyrLsy/H5emBKOrwvxZpsOsA3ssOk8SQQ9edZ4WI6DzfJwU4Ym/FCE7ofFXfQoJlnUugRsHdl9GTKBzlxRF6vzVW9kngr5eLTB5hT6MUhPgLfdDRhwQCQ79TQXe756tAWcp10XgIuMYF8aWxoedLtz5sB/wzIeDLrzw4QiRqHBSgOvnwLWFCrc7eCLCbnwrXFh2ZMdHKhEOyx3ciHBch8OHE2TtCZ0IZ0wCz1S4jhGTDhc0ecN9IcLja/qEVwIswqwC+/H3zfgMDw7j95cbPBFg+YEKnIaGWyoNzpvmcEujws0rwGX7LnCnwWOgDLhlZsFuaJEP+zFCC7yw4DCAhFtWFhwHl/lwwpeowRMJzlpw+QpXEgwl2O3gxoH9Du4cOOzgmQNHLTjt4OXF4byDVw5csAsHhhLssM/EgD32qQw4aMER+zQtuDPgpAVn7DMz4IJ9FgYMJdgdwSsB9jgKAQ5acDyEJy24ng8nLTgfwu18uBzC/XwYSrA7hmfCeyCHWU6Hw18Gr4R3fY5zOpy04PwEngj/KfYw9WwYSrB7BjfCW4qH6a8Kh2fwTHgF9jDLyXDSgvMzeKW8UX6Uk2Eowe45PL0m7J/D9VQ4aMG/isH/JwYbbLDBBhtssMEGG2ywtz3K/2tvDmQAAAAABvlbn+NbCSQWi8VisVgsFovFYrFYLBYvAQAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAEHVJjR5bJLd8AAAAASUVORK5CYII=";

        /// <summary>
        /// Embeds the bytes inline as a data URI. For example, the bytes 0xFF 0xD8 0xFF encode to
        /// "/9j/", giving the src "data:image/jpg;base64,/9j/".
        /// </summary>
        public static HtmlTag FrameImage(this HtmlHelper helper, byte[] imageBytes)
        {
            string imageSrc;
            // Only null selects the fallback. An empty array is not null, so it yields
            // "data:image/jpg;base64," with nothing after the comma.
            if (imageBytes != null)
            {
                string base64String = Convert.ToBase64String(imageBytes);
                // The MIME label written into the URI is fixed here and does not depend on the
                // content of the bytes.
                imageSrc = string.Format("data:image/jpg;base64,{0}", base64String);
            }
            else
            {
                // The constant is used as it stands, already a full data URI, so nothing is
                // encoded on this path.
                imageSrc = emptyFrameImageSrc;
            }

            // The classes match those of Image, so framed pictures and plain images are styled
            // alike.
            return new HtmlTag("img").NoClosingTag()
                .AddClasses("ui", "image")
                .Attr("src", imageSrc);
        }

        /// <summary>
        /// This is the fallback for ProfileImage. It is kept apart from the frame fallback, so
        /// changing one placeholder leaves the other method's output as it was.
        /// </summary>
        internal const string emptyProifleImageSrc = "data:image/jpeg;base64,iVBORw0KGgoAAAANSUhEUgAAAPoAAAD7CAIAAADM0h7PAAAAA3NCSVQICAjb4U/gAAAAlnpUWHRSYXcgcHJvZmlsZSB0eXBlIEFQUDEAAHicVY5BDsMgDATvvIInjG0w8BxUkSpS1Vb5/6EHSNvsZaVZa9fhPp7j2G/xfby2/TFCjDFGkRpSS007UJlSMEFQoCzk073VQgJk8cFFGW9uLsV8XhhAmz2JhUxNDaTPfHV9PXf+N/L51yldmf46s1qzuth1S2w+AUD4AOdVNXTvLP3VAAAQw0lEQVR4nO2d23ajuhJFJRBXJ53+/8/r/oKdm8EGcR7WcbUifCE2Dlha82GPdLbjKGZSlIqS0H/+/FFKaa0VIQe01n3f6wNJkmit27ZN03Tpod2ESZJEKWWtXXokZC3Ab2ttkiTDMFhroUeapo8eFg1OYkhPiFJqGIb9fg+zEd2VUtZarfVDh0WttcmyTE5fQhS0MEYpZa0dhmEYBslhHj0smr7vcdlaeiRkReCaD9ER1/HPpcd1KwlFJ2PECqTvfd8vO565MAztZAwCuda667pHn566UHQSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFhlh5A+Git5ethGCa+csrryXeh7vdlGIZhGOCx1nosNLDWaq1dufH1qdeT66DudwGKa62TJIHx1tphGJLkePYo54P3HUb3eaHudwGhWiK01toYo7W21rov82ym3PeGut8FN2+R6K5OZ+e4CCjHeKYx94C634Vbwrab6HtXA3Ij1P0uyLwzTVNjTJZleZ6naZokiVeoGYah7/vPz098Ya1Flo8LAmP8vFD3u5AkSZ7nZVkWRWHM/z9kKdG4DMNgjKmqylq73+93u13btvv9nnH9Hui/f/8uPYYHQGvd932SJEmSuDUWd0qKbxpjyrKs6xqx/IrfNQxD0zRN08B77wxhgfIWGN0nIcn3MEIKjojodV0XRTGOzUdD+/hX4N2qqsrzvOu6pmk+Pz93ux1OHpnXMvZfB3WfhGiNf7qzSfyvoijc1CVNU/dn1eR4LGdFmqaS9398fLRt615eZv8DI4G6T8KtKuoD8NgYUxRFVVVFUeBl1tor0pijvQZpmlZVlWXZ+/v75+eniM5k5jqo+zdw4zQy+DRN67rebDYI55JsuD81RU0v1fHUN8a8vLxkWfb6+tp1nTGGAf46qPskvLs/cD3Lsufn56Io3NTFvfk/PQZffGWSJHVdD8Pw8fGx2+2umwQT6j4JV2L8N8/zzWbz9PSEF7jJPZIZtznMfc2Z3zK+G4VJsDqUfTabDd6f0f06GCQmgdtDIn2SJFVVbTabcQ+j+trv9d37qR6e1ijayDlGvgt1n4R7g1Oc82o1Xt3G+6a6an4pSYucQsaYzWZT17U6nHhMbKbDT2oSuMOPL4qiqOvaawf4SXBtQSHIHriYKRFF3acjPTBlWZZluaBbUuZP05Q3Wb8FdZ+EtAwURVEUxdLD+TcSFIUWvNQ8FtR9KkmS4KZPnuf4zrKrMbIscwO8tBiQM1D3SaC2mGVZURRn1mr8GJgES8+CNPAsNZ5HgbpPBRPENE3diuTiQ3IDPLkIdZ8EbvcgjZFdAxaUDJUiBPgsy2SQS43nUaDuk9Bal2Xp9rjL/c6lxoOgjmvO+A4uOQp1nwTaccc3khZHWu3VCpKr9UPdL4N7mVmWSVxfekRfGhaMMTJhXXRQDwB1v8wKldLOlmMoGa3hJFw/1P0yWussy9bWmiJ+Y4GsWlOKtVrWdQjXCeaF6tCSpVYT4wUMj7pfhLpPwrPc2/FrWbSzE+XSY1k71P0y8Elaz9djlVspWs+o1gx1n4rU++Su6oLJw3hZCXtmpkDdLzPOE1aVJa/wbsBqoe6TkGR9nRF0naNaIdR9EmtbRSE9arJ56tIjegyo+2Vk5Z5ak/HKGYwMj5yHul8GunsJw3ryh6PDI0eh7pcZhmG32yFhWEnF3avMdF3HfGYK1P0y8MmNoIvr7sLcfTrUfRJ93+92O2+TsKUHpZRS1tqmaVY1pDVD3ScxDAOeqOE2Zi2ol9xGxZVnbYWj1ULdJwHd27ZVSo33sltkPKDrOplXUPeLUPdJoPqx2+1WsrwDjQyYQ2PRKjOZKVD3qVhr8bAktXQmow6bCfd9j8RdrWz2vFqo+zfY7/dN0+DrxcM8Jqk4/by9V8kpqPskZKeNpmm2261aQaLcti0eXyMraBngL0LdpwKlEOBFsqUGg8yqbVs5D6n7FKj7VOBT3/fb7RYPuXZLNO4TNebVbvxu1trPz09cZNyXLX7BWT/UfSpY06S17rpuu92iKKkOz2nC/8JT3mfXbtwysN1uUZBxHytCLsJnM01CYidifNM08txgySVkBffsvxdtAigHtW379vaGWvvaNkdYP/y8piLbMsLppmne39/RWXB04fYsyDkG13e73fv7+3a7ldNPHt0x128MG+o+FVlRIXnL5+fnf//9h6wGAXj2u5tut2PXda+vr03TGGPcc4zJzHSo+yT0AWtt13XqsBVH27avr6+YuaZpOvvtJ2xgprVumsY9tWQZobtHJLkIc/epYA4qO3DAbK1127Z933ddh2dnz7uPJH7XdrtFvg6tkVN5L8Nlh1nNeaj7VER3ySLkO13Xvb29dV339PSU5/lcriOTeXt7w9VDbJatrnEySDmIpfeLUPepjLfLcx96ilr4fr/Hc/nOSy9vcuo1fd/v9/vdbvf6+qpGO9vgx6XML7Pnxfs01w91vwnXfmvtbrfruq5pmrIssyzL81x2hXdb0j3LvTfBO2y32/1+zznovFD3W3GnjChWogc9TdM8z/M8z7IsyzL3aQjjH0c4b9sWDb2sLd4J6n4TXrqMGqUkG03TtG2bpqkxBpHe26oXEwD08fZ9D9HlnRnaZ4e634q7w5H8UxJ9LIPa7/en+ii9KC4zTsAK47xQ95tw7/LI4lHchFInMnUP98cH54mtkh39wF8RD9R9Hrzcwz0BTn1HcLtu3PoPXZ8d6n4TCMBuwu1tCiCWy50g7x2814v6PzP+2KDuN+HJqr6W592E/tTUc/xNd/orD8lhpJ8F6n4T+tjjs73Qrr4G74tvqJxrAvpz3FNlfIKR6VD3m5A+Am+6Oe5pwRduMuPeW0VHgNtTKam8+1aM8TdC3W9Ccnc3aZFulonRHaV3mafKFePoith1PvrvUaDut+IVIpXzPErhTJOM1GSGr7vIi/3em1D0W6DuN+HWZNTXcJ4eMMagj9KbrbqnB3YY7roOiznGOyW5t58Uc/droe434T7QNE1TtMcYY4qi0A4X30c6eNEittvt0G2Gqaq7zYF4f9e/K1So+01orYsDWZa5OfqpvOXo+0jeguXeeZ6rw+pYtI61bSs7/ZKroe5fkLRbliwpJ/RKWJVux7quj3YKTCyxn0drbYwxxlRVZa3Fjk5N04x3uB7f25JrDpIotsID/ffv36XHsCIkOUEkFt2lYSvP87IsEculp+UnM2l4//HxIYm+nIduJcfN9dlqJjC6fwFmS8ItnV5JkpRlWdd1URSeOj88a0ySBCebBPv9ft/3fZIkWNSnvq7d/vkRrhnqfhIEyyzLiqKoqgpLNOR/qRMt6fPG+1PvhjkDsilIj+ReKphuDUfuAxDq/g+pjSDAQ/S6rvM8d7OaMxtd3GMqeWoagN+FWlBVVR8fH7L/tXeS0HWBuv9DehvTNC2KAjm6MUY5zQLnfxxfzJg8HK3Tux5jVMaYX79+QXoUMbGlnoR55jOAuvuI6LKbwPB1py53D1T5qR9IlN13hs2SXGGEWB+IZd1t26Jar7lMxIG6/0NrjfloWZZuIBfp3XKNOlZHn911KbzIb5Tyojp2jqVpiuwLu3LjaYEsywiR6o4cXaZxwzDkeV5V1a9fv878yBm57xTUx1Wgi78Usw70LyC3UYe/Vy5K0TYjxKi7e6RlwlfX9WazWXhkcyA3yDabTZ7n7+/vHx8fqFS6f3JsooPodJfKNKrU1tqiKJ6fn6uqWnpoM+DdUTLGPD09IcxLKu/eiootp49Od4CLe5IkdV0/PT0VRaEO87+lhzYPcpMViU2SJO/v77KXarQBPjrdpcUFcf3l5cUYE8yddjdy4/KFv6uua6UUWg/kxsLSg12Ahz/A16G1fnp6en5+RlldjSaFj8vR9gGk8vL3RludjDG6a62rqsKxR6iTBf8BxDy3TqqcGTnKrMMwSIFyyVEuRCAh7RSDg3zTGPP792+EN+msCsN1+TOH0ZpAmatsNht5FsOig12AwKO7G9vwnbIsX15ephSwHxG35V2+8PZhLctSa42nJGRZFlWTcOC6u0EOrbOIbUuPa0mSJMmyrCxLtM4rpzneLVMGSfgHXqIaitBeg0CcpGlaVZW7FGt8WQiSwA+86zqaSZYdz0pAPb6qKiwhd6et3jwnMMLXHQevLMvNZqO5atMBlzuUp+QWW8Cuq+B1l5YYyWHCPpxTcD8BLL2Vmw8q9M8ncN2VUqi+oU1AyhSR467rq+u6qir3uhdw+h647rIGT2vd9/3w9RGNEaIPqEOajudGKeccoO6PgbvsSLJ2PNpXKSXPvmNlBshSlaqq3ObngPOZcA682+sn5QV3+wAQ8LG8DgQI7PUX/IcTiO7uzXO5h4rNYcbJevAH9VtA9zzPMb0Jm0B0B17SiQ0FvJYpchRjjOxxydz98dCHDRa9+4VhT8WuA9dDbMwddlAIRPdxpwfyUc5Kp4PosPQo7ksgNrghXBrCcHWOdqHadLBqG9sas0XsMRhH91OxKuDDeTWSz4QdFwLR3V1aL0dOFqp5Lw77iH4L98xH+sfo/khE0sh6D7TD0mO5F0HpLmFJHv217HgeCClbhd1TFI7u3mI86n4FjO4PhhwqliCn427Uwej+GIjo3j695FsEHNpVSLq7BFxbuAfexxXwpxfUXTRph1ShR6m5iK1KG050Rw4jW4KR6XiJX8DRPRzdCbkIdScRQd1JRFB3EhHUnUQEdScRQd1JRASlu5TelVLBL7ucneHrw8GDJCjdPcI+cnci7A8tZN3JFMbXwICND1b3gI/ZXQn7cwtT97CP2Yx4a1UXHMnPEJTuwW+CNTuxfVZB6U6uICrjqTuJiKB0Z6H9CsbbUQUc74PSndxO2CEjQN3DPmD3w3sSRJAEqLsK/ZjNyzh1CfijC0T3o+lmwIftfoT9oQWiO/CkD3jKdT/C/tCC0l0Iu7xAriZA3Sn6t2CL2OPhHrPBYcEhPQrjLcKpOyEhEJTuDOfkPEHp7hHwRZlcR8i6E+IRsu7Mba4g7Cl+ULoze7mRgEUHQelObofR/QFwH1CDLd77vmewv4jXBRn8o8gCeXrHMAzWWuU8JL7ruqZp+ISm8+CJnNZafHp93/d9j+8sPbS7EIjuaZq6l+D9fo/oHuphmwtrrQQIfAH1Qw0TgejuXo7xnb7vcQgXHdcDIGFC1DfGhBomAtFdnXiqFnU/j7eTJqJGwB9aILqL2dZaCfMBVxjmou97fCGT1LA/tEB0R6YuOaiUaMI+eLPgPn5ZHT405u6rxstbUKgJ+LDNiMxQvUix9LjuQji6u1/EsFX5LOB66M7yQxUdMPiRiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4i4n/fRrK1Fj71ggAAAABJRU5ErkJggg==";
        /// <summary>
        /// Works step for step like FrameImage; only the fallback constant differs, so a null array
        /// gives the profile placeholder instead of the frame one.
        /// </summary>
        public static HtmlTag ProfileImage(this HtmlHelper helper, byte[] imageBytes)
        {
            string imageSrc;
            if (imageBytes != null)
            {
                string base64String = Convert.ToBase64String(imageBytes);
                imageSrc = string.Format("data:image/jpg;base64,{0}", base64String);
            }
            else
            {
                imageSrc = emptyProifleImageSrc;
            }

            return new HtmlTag("img").NoClosingTag()
                .AddClasses("ui", "image")
                .Attr("src", imageSrc);
        }

        /// <summary>
        /// The "ui image" classes go on the anchor, not the img, and the inner img carries only its
        /// src.
        /// </summary>
        public static HtmlTag ImageLink(this HtmlHelper helper, string href, string src)
        {
            return new HtmlTag("a").Attr("href", href)
                .AddClasses("ui", "image")
                .Append(
                    new HtmlTag("img").NoClosingTag()
                    .Attr("src", src));
        }
    }
}
