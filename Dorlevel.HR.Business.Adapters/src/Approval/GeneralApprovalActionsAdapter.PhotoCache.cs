/*
 * Serves approval screens on top of the approval instance and approval business layers. It lists
 * in-progress approval steps with employee photos and translated process types, and it approves or
 * rejects steps one at a time or as a comma-separated batch. It also builds the step graph shown
 * in employee self service. Every method opens its own ApprovalInsBusiness or ApprovalBusiness
 * inside a using block and disposes it before returning. Nothing is shared between calls except
 * the injected leave adapter and the ModuleNo and ProgramNo values. In a batch, leave requests go
 * to the leave adapter, while all other items go through Approve and Reject.
 */
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.Business.Approval;
using Dorlevel.HR.DTO.Api.B2E;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.DTO.Approval;
using Dorlevel.HR.DTO.Attributes;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Lib.Caching;
using Dorlevel.HR.Lib.DTO;
using Dorlevel.Framework.Core.DataAccess;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Utils.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorlevel.HR.Business.Adapters.Approval
{
    /// <summary>
    /// Implements IApprovalActionsAdapter. The leave adapter field is readonly, so the constructor
    /// is the only place it is set.
    /// </summary>
    public class GeneralApprovalActionsAdapter : IApprovalActionsAdapter
    {
        private readonly ILeaveBusinessAdapter _leaveBusinessAdapter;
        public short ModuleNo { get; set; }
        public int ProgramNo { get; set; }

        /// <summary>
        /// Constructor of adapter
        /// </summary>
        public GeneralApprovalActionsAdapter(ILeaveBusinessAdapter leaveBusinessAdapter)
        {
            // The leave adapter stored here is used only by MultipleOperation, for items whose
            // source is 0.
            _leaveBusinessAdapter = leaveBusinessAdapter;
            // ModuleNo and ProgramNo start at these fixed values but stay publicly settable, so a
            // caller can change them after construction.
            ModuleNo = 416;
            ProgramNo = 1;
        }


        /// <summary>
        /// Checks given approval ins step id is exists or not.
        /// </summary>
        /// <param name="approvalInsStepId">The approval ins step ID</param>
        /// <returns>Returns true or false</returns>
        public bool IsStepExists(int approvalInsStepId)
        {
            using (ApprovalInsBusiness businness = new ApprovalInsBusiness())
            {
                // A step counts as existing when the lookup returns non-null; the business object
                // is disposed right after the check.
                return businness.GetApprovalInsStep(approvalInsStepId) != null;
            }
        }

        /// <summary>
        /// Get approval ins detail by steps detail id
        /// </summary>
        /// <param name="approvalInsStepId">Step detail id</param>
        /// <returns>ApprovalInsDetailDTO</returns>
        public ApprovalInsDetailDTO GetApprovalInsDetail(int approvalInsStepId)
        {
            using (ApprovalInsBusiness businness = new ApprovalInsBusiness())
            {
                // Returns whatever the business layer gives back. Approve and Reject call this
                // first and read ProcessTypeId and ProcessObjectId from its result.
                return businness.GetApprovalInsDetail(approvalInsStepId);
            }
        }

        /// <summary>
        /// Gets the in progress approvals.
        /// </summary>
        /// <param name="filter">The filter.</param>
        public IPagedResult<ApprovalInsListDTO> GetInProgresses(FilterDTO filter)
        {

            // Adds a StepStatus equals InProgress condition to the caller's criteria, so only
            // steps still awaiting action are returned. The enum is passed as its int value.
            filter.Criteria &= new NCriteria("StepStatus", NCrType.Equal, Convert.ToInt32(ApprovalStatusEnum.InProgress), false);

            // A default order is applied only when the caller gave none: newest step creation date
            // first. A caller-supplied order, even one unrelated to dates, is kept as it is.
            if (filter.OrderList == null || filter.OrderList.Count == 0)
            {
                filter.OrderList = new List<NOrder>
                {
                    new NOrder("StepCreationDate", NOrderDir.Desc)
                };
            }

            // The business object lives only for this call; the photo loop runs inside the using
            // block but touches only the returned items.
            using (ApprovalInsBusiness businness = new ApprovalInsBusiness())
            {
                // Paging and filtering happen in the business layer; this method only
                // post-processes the items of the returned page.
                var applications = businness.GetApiInProgressSteps(filter);

                // load profile photo images from cache
                foreach (var application in applications.Items)
                {
                    // Looks up each item's process employee in the photo cache, one lookup per row
                    // of the page.
                    var photo = EmployeeProfilePhotoCache.Get(application.ProcessEmployeeId);
                    // An assigned cache entry supplies its ProfilePhoto. When the cache returns
                    // nothing assigned, the fixed string literal here is written instead, so Image
                    // is never left as the business layer returned it.
                    application.Image = photo.Assigned() ? photo.ProfilePhoto : "iVBORw0KGgoAAAANSUhEUgAAAPoAAAD7CAIAAADM0h7PAAAAA3NCSVQICAjb4U/gAAAAlnpUWHRSYXcgcHJvZmlsZSB0eXBlIEFQUDEAAHicVY5BDsMgDATvvIInjG0w8BxUkSpS1Vb5/6EHSNvsZaVZa9fhPp7j2G/xfby2/TFCjDFGkRpSS007UJlSMEFQoCzk073VQgJk8cFFGW9uLsV8XhhAmz2JhUxNDaTPfHV9PXf+N/L51yldmf46s1qzuth1S2w+AUD4AOdVNXTvLP3VAAAQw0lEQVR4nO2d23ajuhJFJRBXJ53+/8/r/oKdm8EGcR7WcbUifCE2Dlha82GPdLbjKGZSlIqS0H/+/FFKaa0VIQe01n3f6wNJkmit27ZN03Tpod2ESZJEKWWtXXokZC3Ab2ttkiTDMFhroUeapo8eFg1OYkhPiFJqGIb9fg+zEd2VUtZarfVDh0WttcmyTE5fQhS0MEYpZa0dhmEYBslhHj0smr7vcdlaeiRkReCaD9ER1/HPpcd1KwlFJ2PECqTvfd8vO565MAztZAwCuda667pHn566UHQSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFhlh5A+Git5ethGCa+csrryXeh7vdlGIZhGOCx1nosNLDWaq1dufH1qdeT66DudwGKa62TJIHx1tphGJLkePYo54P3HUb3eaHudwGhWiK01toYo7W21rov82ym3PeGut8FN2+R6K5OZ+e4CCjHeKYx94C634Vbwrab6HtXA3Ij1P0uyLwzTVNjTJZleZ6naZokiVeoGYah7/vPz098Ya1Flo8LAmP8vFD3u5AkSZ7nZVkWRWHM/z9kKdG4DMNgjKmqylq73+93u13btvv9nnH9Hui/f/8uPYYHQGvd932SJEmSuDUWd0qKbxpjyrKs6xqx/IrfNQxD0zRN08B77wxhgfIWGN0nIcn3MEIKjojodV0XRTGOzUdD+/hX4N2qqsrzvOu6pmk+Pz93ux1OHpnXMvZfB3WfhGiNf7qzSfyvoijc1CVNU/dn1eR4LGdFmqaS9398fLRt615eZv8DI4G6T8KtKuoD8NgYUxRFVVVFUeBl1tor0pijvQZpmlZVlWXZ+/v75+eniM5k5jqo+zdw4zQy+DRN67rebDYI55JsuD81RU0v1fHUN8a8vLxkWfb6+tp1nTGGAf46qPskvLs/cD3Lsufn56Io3NTFvfk/PQZffGWSJHVdD8Pw8fGx2+2umwQT6j4JV2L8N8/zzWbz9PSEF7jJPZIZtznMfc2Z3zK+G4VJsDqUfTabDd6f0f06GCQmgdtDIn2SJFVVbTabcQ+j+trv9d37qR6e1ijayDlGvgt1n4R7g1Oc82o1Xt3G+6a6an4pSYucQsaYzWZT17U6nHhMbKbDT2oSuMOPL4qiqOvaawf4SXBtQSHIHriYKRFF3acjPTBlWZZluaBbUuZP05Q3Wb8FdZ+EtAwURVEUxdLD+TcSFIUWvNQ8FtR9KkmS4KZPnuf4zrKrMbIscwO8tBiQM1D3SaC2mGVZURRn1mr8GJgES8+CNPAsNZ5HgbpPBRPENE3diuTiQ3IDPLkIdZ8EbvcgjZFdAxaUDJUiBPgsy2SQS43nUaDuk9Bal2Xp9rjL/c6lxoOgjmvO+A4uOQp1nwTaccc3khZHWu3VCpKr9UPdL4N7mVmWSVxfekRfGhaMMTJhXXRQDwB1v8wKldLOlmMoGa3hJFw/1P0yWussy9bWmiJ+Y4GsWlOKtVrWdQjXCeaF6tCSpVYT4wUMj7pfhLpPwrPc2/FrWbSzE+XSY1k71P0y8Elaz9djlVspWs+o1gx1n4rU++Su6oLJw3hZCXtmpkDdLzPOE1aVJa/wbsBqoe6TkGR9nRF0naNaIdR9EmtbRSE9arJ56tIjegyo+2Vk5Z5ak/HKGYwMj5yHul8GunsJw3ryh6PDI0eh7pcZhmG32yFhWEnF3avMdF3HfGYK1P0y8MmNoIvr7sLcfTrUfRJ93+92O2+TsKUHpZRS1tqmaVY1pDVD3ScxDAOeqOE2Zi2ol9xGxZVnbYWj1ULdJwHd27ZVSo33sltkPKDrOplXUPeLUPdJoPqx2+1WsrwDjQyYQ2PRKjOZKVD3qVhr8bAktXQmow6bCfd9j8RdrWz2vFqo+zfY7/dN0+DrxcM8Jqk4/by9V8kpqPskZKeNpmm2261aQaLcti0eXyMraBngL0LdpwKlEOBFsqUGg8yqbVs5D6n7FKj7VOBT3/fb7RYPuXZLNO4TNebVbvxu1trPz09cZNyXLX7BWT/UfSpY06S17rpuu92iKKkOz2nC/8JT3mfXbtwysN1uUZBxHytCLsJnM01CYidifNM08txgySVkBffsvxdtAigHtW379vaGWvvaNkdYP/y8piLbMsLppmne39/RWXB04fYsyDkG13e73fv7+3a7ldNPHt0x128MG+o+FVlRIXnL5+fnf//9h6wGAXj2u5tut2PXda+vr03TGGPcc4zJzHSo+yT0AWtt13XqsBVH27avr6+YuaZpOvvtJ2xgprVumsY9tWQZobtHJLkIc/epYA4qO3DAbK1127Z933ddh2dnz7uPJH7XdrtFvg6tkVN5L8Nlh1nNeaj7VER3ySLkO13Xvb29dV339PSU5/lcriOTeXt7w9VDbJatrnEySDmIpfeLUPepjLfLcx96ilr4fr/Hc/nOSy9vcuo1fd/v9/vdbvf6+qpGO9vgx6XML7Pnxfs01w91vwnXfmvtbrfruq5pmrIssyzL81x2hXdb0j3LvTfBO2y32/1+zznovFD3W3GnjChWogc9TdM8z/M8z7IsyzL3aQjjH0c4b9sWDb2sLd4J6n4TXrqMGqUkG03TtG2bpqkxBpHe26oXEwD08fZ9D9HlnRnaZ4e634q7w5H8UxJ9LIPa7/en+ii9KC4zTsAK47xQ95tw7/LI4lHchFInMnUP98cH54mtkh39wF8RD9R9Hrzcwz0BTn1HcLtu3PoPXZ8d6n4TCMBuwu1tCiCWy50g7x2814v6PzP+2KDuN+HJqr6W592E/tTUc/xNd/orD8lhpJ8F6n4T+tjjs73Qrr4G74tvqJxrAvpz3FNlfIKR6VD3m5A+Am+6Oe5pwRduMuPeW0VHgNtTKam8+1aM8TdC3W9Ccnc3aZFulonRHaV3mafKFePoith1PvrvUaDut+IVIpXzPErhTJOM1GSGr7vIi/3em1D0W6DuN+HWZNTXcJ4eMMagj9KbrbqnB3YY7roOiznGOyW5t58Uc/droe434T7QNE1TtMcYY4qi0A4X30c6eNEittvt0G2Gqaq7zYF4f9e/K1So+01orYsDWZa5OfqpvOXo+0jeguXeeZ6rw+pYtI61bSs7/ZKroe5fkLRbliwpJ/RKWJVux7quj3YKTCyxn0drbYwxxlRVZa3Fjk5N04x3uB7f25JrDpIotsID/ffv36XHsCIkOUEkFt2lYSvP87IsEculp+UnM2l4//HxIYm+nIduJcfN9dlqJjC6fwFmS8ItnV5JkpRlWdd1URSeOj88a0ySBCebBPv9ft/3fZIkWNSnvq7d/vkRrhnqfhIEyyzLiqKoqgpLNOR/qRMt6fPG+1PvhjkDsilIj+ReKphuDUfuAxDq/g+pjSDAQ/S6rvM8d7OaMxtd3GMqeWoagN+FWlBVVR8fH7L/tXeS0HWBuv9DehvTNC2KAjm6MUY5zQLnfxxfzJg8HK3Tux5jVMaYX79+QXoUMbGlnoR55jOAuvuI6LKbwPB1py53D1T5qR9IlN13hs2SXGGEWB+IZd1t26Jar7lMxIG6/0NrjfloWZZuIBfp3XKNOlZHn911KbzIb5Tyojp2jqVpiuwLu3LjaYEsywiR6o4cXaZxwzDkeV5V1a9fv878yBm57xTUx1Wgi78Usw70LyC3UYe/Vy5K0TYjxKi7e6RlwlfX9WazWXhkcyA3yDabTZ7n7+/vHx8fqFS6f3JsooPodJfKNKrU1tqiKJ6fn6uqWnpoM+DdUTLGPD09IcxLKu/eiootp49Od4CLe5IkdV0/PT0VRaEO87+lhzYPcpMViU2SJO/v77KXarQBPjrdpcUFcf3l5cUYE8yddjdy4/KFv6uua6UUWg/kxsLSg12Ahz/A16G1fnp6en5+RlldjSaFj8vR9gGk8vL3RludjDG6a62rqsKxR6iTBf8BxDy3TqqcGTnKrMMwSIFyyVEuRCAh7RSDg3zTGPP792+EN+msCsN1+TOH0ZpAmatsNht5FsOig12AwKO7G9vwnbIsX15ephSwHxG35V2+8PZhLctSa42nJGRZFlWTcOC6u0EOrbOIbUuPa0mSJMmyrCxLtM4rpzneLVMGSfgHXqIaitBeg0CcpGlaVZW7FGt8WQiSwA+86zqaSZYdz0pAPb6qKiwhd6et3jwnMMLXHQevLMvNZqO5atMBlzuUp+QWW8Cuq+B1l5YYyWHCPpxTcD8BLL2Vmw8q9M8ncN2VUqi+oU1AyhSR467rq+u6qir3uhdw+h647rIGT2vd9/3w9RGNEaIPqEOajudGKeccoO6PgbvsSLJ2PNpXKSXPvmNlBshSlaqq3ObngPOZcA682+sn5QV3+wAQ8LG8DgQI7PUX/IcTiO7uzXO5h4rNYcbJevAH9VtA9zzPMb0Jm0B0B17SiQ0FvJYpchRjjOxxydz98dCHDRa9+4VhT8WuA9dDbMwddlAIRPdxpwfyUc5Kp4PosPQo7ksgNrghXBrCcHWOdqHadLBqG9sas0XsMRhH91OxKuDDeTWSz4QdFwLR3V1aL0dOFqp5Lw77iH4L98xH+sfo/khE0sh6D7TD0mO5F0HpLmFJHv217HgeCClbhd1TFI7u3mI86n4FjO4PhhwqliCn427Uwej+GIjo3j695FsEHNpVSLq7BFxbuAfexxXwpxfUXTRph1ShR6m5iK1KG050Rw4jW4KR6XiJX8DRPRzdCbkIdScRQd1JRFB3EhHUnUQEdScRQd1JRASlu5TelVLBL7ucneHrw8GDJCjdPcI+cnci7A8tZN3JFMbXwICND1b3gI/ZXQn7cwtT97CP2Yx4a1UXHMnPEJTuwW+CNTuxfVZB6U6uICrjqTuJiKB0Z6H9CsbbUQUc74PSndxO2CEjQN3DPmD3w3sSRJAEqLsK/ZjNyzh1CfijC0T3o+lmwIftfoT9oQWiO/CkD3jKdT/C/tCC0l0Iu7xAriZA3Sn6t2CL2OPhHrPBYcEhPQrjLcKpOyEhEJTuDOfkPEHp7hHwRZlcR8i6E+IRsu7Mba4g7Cl+ULoze7mRgEUHQelObofR/QFwH1CDLd77vmewv4jXBRn8o8gCeXrHMAzWWuU8JL7ruqZp+ISm8+CJnNZafHp93/d9j+8sPbS7EIjuaZq6l+D9fo/oHuphmwtrrQQIfAH1Qw0TgejuXo7xnb7vcQgXHdcDIGFC1DfGhBomAtFdnXiqFnU/j7eTJqJGwB9aILqL2dZaCfMBVxjmou97fCGT1LA/tEB0R6YuOaiUaMI+eLPgPn5ZHT405u6rxstbUKgJ+LDNiMxQvUix9LjuQji6u1/EsFX5LOB66M7yQxUdMPiRiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4i4n/fRrK1Fj71ggAAAABJRU5ErkJggg==";
                }

                // The same paged result object is returned, with its items' Image values replaced
                // in place.
                return applications;
            }
        }

        /// <summary>
        /// Gets the in progress approvals of the given process type.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="processTypeId">The process type id.</param>
        public IPagedResult<ApprovalInsListDTO> GetInProgressesByProcessType(FilterDTO filter, int processTypeId)
        {

            // Same status filter and default ordering as GetInProgresses. The only differences are
            // the process type passed to the business layer and the translated ProcessTypeDesc.
            filter.Criteria &= new NCriteria("StepStatus", NCrType.Equal, Convert.ToInt32(ApprovalStatusEnum.InProgress), false);

            if (filter.OrderList == null || filter.OrderList.Count == 0)
            {
                filter.OrderList = new List<NOrder>
                {
                    new NOrder("StepCreationDate", NOrderDir.Desc)
                };
            }

            using (ApprovalInsBusiness businness = new ApprovalInsBusiness())
            {
                // The process type restriction is applied by GetApiInProgressStepsByProcessType;
                // this method does not check processTypeId itself.
                var applications = businness.GetApiInProgressStepsByProcessType(filter, processTypeId);

                // load profile photo images from cache and translate process types
                foreach (var application in applications.Items)
                {
                    // Photo handling matches GetInProgresses, including the fixed literal when no
                    // cache entry is assigned.
                    var photo = EmployeeProfilePhotoCache.Get(application.ProcessEmployeeId);
                    application.Image = photo.Assigned() ? photo.ProfilePhoto : "iVBORw0KGgoAAAANSUhEUgAAAPoAAAD7CAIAAADM0h7PAAAAA3NCSVQICAjb4U/gAAAAlnpUWHRSYXcgcHJvZmlsZSB0eXBlIEFQUDEAAHicVY5BDsMgDATvvIInjG0w8BxUkSpS1Vb5/6EHSNvsZaVZa9fhPp7j2G/xfby2/TFCjDFGkRpSS007UJlSMEFQoCzk073VQgJk8cFFGW9uLsV8XhhAmz2JhUxNDaTPfHV9PXf+N/L51yldmf46s1qzuth1S2w+AUD4AOdVNXTvLP3VAAAQw0lEQVR4nO2d23ajuhJFJRBXJ53+/8/r/oKdm8EGcR7WcbUifCE2Dlha82GPdLbjKGZSlIqS0H/+/FFKaa0VIQe01n3f6wNJkmit27ZN03Tpod2ESZJEKWWtXXokZC3Ab2ttkiTDMFhroUeapo8eFg1OYkhPiFJqGIb9fg+zEd2VUtZarfVDh0WttcmyTE5fQhS0MEYpZa0dhmEYBslhHj0smr7vcdlaeiRkReCaD9ER1/HPpcd1KwlFJ2PECqTvfd8vO565MAztZAwCuda667pHn566UHQSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFhlh5A+Git5ethGCa+csrryXeh7vdlGIZhGOCx1nosNLDWaq1dufH1qdeT66DudwGKa62TJIHx1tphGJLkePYo54P3HUb3eaHudwGhWiK01toYo7W21rov82ym3PeGut8FN2+R6K5OZ+e4CCjHeKYx94C634Vbwrab6HtXA3Ij1P0uyLwzTVNjTJZleZ6naZokiVeoGYah7/vPz098Ya1Flo8LAmP8vFD3u5AkSZ7nZVkWRWHM/z9kKdG4DMNgjKmqylq73+93u13btvv9nnH9Hui/f/8uPYYHQGvd932SJEmSuDUWd0qKbxpjyrKs6xqx/IrfNQxD0zRN08B77wxhgfIWGN0nIcn3MEIKjojodV0XRTGOzUdD+/hX4N2qqsrzvOu6pmk+Pz93ux1OHpnXMvZfB3WfhGiNf7qzSfyvoijc1CVNU/dn1eR4LGdFmqaS9398fLRt615eZv8DI4G6T8KtKuoD8NgYUxRFVVVFUeBl1tor0pijvQZpmlZVlWXZ+/v75+eniM5k5jqo+zdw4zQy+DRN67rebDYI55JsuD81RU0v1fHUN8a8vLxkWfb6+tp1nTGGAf46qPskvLs/cD3Lsufn56Io3NTFvfk/PQZffGWSJHVdD8Pw8fGx2+2umwQT6j4JV2L8N8/zzWbz9PSEF7jJPZIZtznMfc2Z3zK+G4VJsDqUfTabDd6f0f06GCQmgdtDIn2SJFVVbTabcQ+j+trv9d37qR6e1ijayDlGvgt1n4R7g1Oc82o1Xt3G+6a6an4pSYucQsaYzWZT17U6nHhMbKbDT2oSuMOPL4qiqOvaawf4SXBtQSHIHriYKRFF3acjPTBlWZZluaBbUuZP05Q3Wb8FdZ+EtAwURVEUxdLD+TcSFIUWvNQ8FtR9KkmS4KZPnuf4zrKrMbIscwO8tBiQM1D3SaC2mGVZURRn1mr8GJgES8+CNPAsNZ5HgbpPBRPENE3diuTiQ3IDPLkIdZ8EbvcgjZFdAxaUDJUiBPgsy2SQS43nUaDuk9Bal2Xp9rjL/c6lxoOgjmvO+A4uOQp1nwTaccc3khZHWu3VCpKr9UPdL4N7mVmWSVxfekRfGhaMMTJhXXRQDwB1v8wKldLOlmMoGa3hJFw/1P0yWussy9bWmiJ+Y4GsWlOKtVrWdQjXCeaF6tCSpVYT4wUMj7pfhLpPwrPc2/FrWbSzE+XSY1k71P0y8Elaz9djlVspWs+o1gx1n4rU++Su6oLJw3hZCXtmpkDdLzPOE1aVJa/wbsBqoe6TkGR9nRF0naNaIdR9EmtbRSE9arJ56tIjegyo+2Vk5Z5ak/HKGYwMj5yHul8GunsJw3ryh6PDI0eh7pcZhmG32yFhWEnF3avMdF3HfGYK1P0y8MmNoIvr7sLcfTrUfRJ93+92O2+TsKUHpZRS1tqmaVY1pDVD3ScxDAOeqOE2Zi2ol9xGxZVnbYWj1ULdJwHd27ZVSo33sltkPKDrOplXUPeLUPdJoPqx2+1WsrwDjQyYQ2PRKjOZKVD3qVhr8bAktXQmow6bCfd9j8RdrWz2vFqo+zfY7/dN0+DrxcM8Jqk4/by9V8kpqPskZKeNpmm2261aQaLcti0eXyMraBngL0LdpwKlEOBFsqUGg8yqbVs5D6n7FKj7VOBT3/fb7RYPuXZLNO4TNebVbvxu1trPz09cZNyXLX7BWT/UfSpY06S17rpuu92iKKkOz2nC/8JT3mfXbtwysN1uUZBxHytCLsJnM01CYidifNM08txgySVkBffsvxdtAigHtW379vaGWvvaNkdYP/y8piLbMsLppmne39/RWXB04fYsyDkG13e73fv7+3a7ldNPHt0x128MG+o+FVlRIXnL5+fnf//9h6wGAXj2u5tut2PXda+vr03TGGPcc4zJzHSo+yT0AWtt13XqsBVH27avr6+YuaZpOvvtJ2xgprVumsY9tWQZobtHJLkIc/epYA4qO3DAbK1127Z933ddh2dnz7uPJH7XdrtFvg6tkVN5L8Nlh1nNeaj7VER3ySLkO13Xvb29dV339PSU5/lcriOTeXt7w9VDbJatrnEySDmIpfeLUPepjLfLcx96ilr4fr/Hc/nOSy9vcuo1fd/v9/vdbvf6+qpGO9vgx6XML7Pnxfs01w91vwnXfmvtbrfruq5pmrIssyzL81x2hXdb0j3LvTfBO2y32/1+zznovFD3W3GnjChWogc9TdM8z/M8z7IsyzL3aQjjH0c4b9sWDb2sLd4J6n4TXrqMGqUkG03TtG2bpqkxBpHe26oXEwD08fZ9D9HlnRnaZ4e634q7w5H8UxJ9LIPa7/en+ii9KC4zTsAK47xQ95tw7/LI4lHchFInMnUP98cH54mtkh39wF8RD9R9Hrzcwz0BTn1HcLtu3PoPXZ8d6n4TCMBuwu1tCiCWy50g7x2814v6PzP+2KDuN+HJqr6W592E/tTUc/xNd/orD8lhpJ8F6n4T+tjjs73Qrr4G74tvqJxrAvpz3FNlfIKR6VD3m5A+Am+6Oe5pwRduMuPeW0VHgNtTKam8+1aM8TdC3W9Ccnc3aZFulonRHaV3mafKFePoith1PvrvUaDut+IVIpXzPErhTJOM1GSGr7vIi/3em1D0W6DuN+HWZNTXcJ4eMMagj9KbrbqnB3YY7roOiznGOyW5t58Uc/droe434T7QNE1TtMcYY4qi0A4X30c6eNEittvt0G2Gqaq7zYF4f9e/K1So+01orYsDWZa5OfqpvOXo+0jeguXeeZ6rw+pYtI61bSs7/ZKroe5fkLRbliwpJ/RKWJVux7quj3YKTCyxn0drbYwxxlRVZa3Fjk5N04x3uB7f25JrDpIotsID/ffv36XHsCIkOUEkFt2lYSvP87IsEculp+UnM2l4//HxIYm+nIduJcfN9dlqJjC6fwFmS8ItnV5JkpRlWdd1URSeOj88a0ySBCebBPv9ft/3fZIkWNSnvq7d/vkRrhnqfhIEyyzLiqKoqgpLNOR/qRMt6fPG+1PvhjkDsilIj+ReKphuDUfuAxDq/g+pjSDAQ/S6rvM8d7OaMxtd3GMqeWoagN+FWlBVVR8fH7L/tXeS0HWBuv9DehvTNC2KAjm6MUY5zQLnfxxfzJg8HK3Tux5jVMaYX79+QXoUMbGlnoR55jOAuvuI6LKbwPB1py53D1T5qR9IlN13hs2SXGGEWB+IZd1t26Jar7lMxIG6/0NrjfloWZZuIBfp3XKNOlZHn911KbzIb5Tyojp2jqVpiuwLu3LjaYEsywiR6o4cXaZxwzDkeV5V1a9fv878yBm57xTUx1Wgi78Usw70LyC3UYe/Vy5K0TYjxKi7e6RlwlfX9WazWXhkcyA3yDabTZ7n7+/vHx8fqFS6f3JsooPodJfKNKrU1tqiKJ6fn6uqWnpoM+DdUTLGPD09IcxLKu/eiootp49Od4CLe5IkdV0/PT0VRaEO87+lhzYPcpMViU2SJO/v77KXarQBPjrdpcUFcf3l5cUYE8yddjdy4/KFv6uua6UUWg/kxsLSg12Ahz/A16G1fnp6en5+RlldjSaFj8vR9gGk8vL3RludjDG6a62rqsKxR6iTBf8BxDy3TqqcGTnKrMMwSIFyyVEuRCAh7RSDg3zTGPP792+EN+msCsN1+TOH0ZpAmatsNht5FsOig12AwKO7G9vwnbIsX15ephSwHxG35V2+8PZhLctSa42nJGRZFlWTcOC6u0EOrbOIbUuPa0mSJMmyrCxLtM4rpzneLVMGSfgHXqIaitBeg0CcpGlaVZW7FGt8WQiSwA+86zqaSZYdz0pAPb6qKiwhd6et3jwnMMLXHQevLMvNZqO5atMBlzuUp+QWW8Cuq+B1l5YYyWHCPpxTcD8BLL2Vmw8q9M8ncN2VUqi+oU1AyhSR467rq+u6qir3uhdw+h647rIGT2vd9/3w9RGNEaIPqEOajudGKeccoO6PgbvsSLJ2PNpXKSXPvmNlBshSlaqq3ObngPOZcA682+sn5QV3+wAQ8LG8DgQI7PUX/IcTiO7uzXO5h4rNYcbJevAH9VtA9zzPMb0Jm0B0B17SiQ0FvJYpchRjjOxxydz98dCHDRa9+4VhT8WuA9dDbMwddlAIRPdxpwfyUc5Kp4PosPQo7ksgNrghXBrCcHWOdqHadLBqG9sas0XsMRhH91OxKuDDeTWSz4QdFwLR3V1aL0dOFqp5Lw77iH4L98xH+sfo/khE0sh6D7TD0mO5F0HpLmFJHv217HgeCClbhd1TFI7u3mI86n4FjO4PhhwqliCn427Uwej+GIjo3j695FsEHNpVSLq7BFxbuAfexxXwpxfUXTRph1ShR6m5iK1KG050Rw4jW4KR6XiJX8DRPRzdCbkIdScRQd1JRFB3EhHUnUQEdScRQd1JRASlu5TelVLBL7ucneHrw8GDJCjdPcI+cnci7A8tZN3JFMbXwICND1b3gI/ZXQn7cwtT97CP2Yx4a1UXHMnPEJTuwW+CNTuxfVZB6U6uICrjqTuJiKB0Z6H9CsbbUQUc74PSndxO2CEjQN3DPmD3w3sSRJAEqLsK/ZjNyzh1CfijC0T3o+lmwIftfoT9oQWiO/CkD3jKdT/C/tCC0l0Iu7xAriZA3Sn6t2CL2OPhHrPBYcEhPQrjLcKpOyEhEJTuDOfkPEHp7hHwRZlcR8i6E+IRsu7Mba4g7Cl+ULoze7mRgEUHQelObofR/QFwH1CDLd77vmewv4jXBRn8o8gCeXrHMAzWWuU8JL7ruqZp+ISm8+CJnNZafHp93/d9j+8sPbS7EIjuaZq6l+D9fo/oHuphmwtrrQQIfAH1Qw0TgejuXo7xnb7vcQgXHdcDIGFC1DfGhBomAtFdnXiqFnU/j7eTJqJGwB9aILqL2dZaCfMBVxjmou97fCGT1LA/tEB0R6YuOaiUaMI+eLPgPn5ZHT405u6rxstbUKgJ+LDNiMxQvUix9LjuQji6u1/EsFX5LOB66M7yQxUdMPiRiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4i4n/fRrK1Fj71ggAAAABJRU5ErkJggg==";
                    // The text of ProcessTypeId is parsed into WaitingOperationsTypeEnum. A
                    // numeric string such as 3 parses to the value 3 even if no member has that
                    // value. Text that is neither a number nor a member name makes Enum.Parse
                    // throw, which aborts the whole listing.
                    var processType = (WaitingOperationsTypeEnum)Enum.Parse(typeof(WaitingOperationsTypeEnum), application.ProcessTypeId.ToString());
                    // The display text for the parsed value comes from NLanguageResource.Translate
                    // and is stored on the item for the client.
                    application.ProcessTypeDesc = NLanguageResource.Translate(processType);
                }

                return applications;
            }
        }

        /// <summary>
        /// Approves or rejects several approvals at once.
        /// </summary>
        /// <param name="list">Comma separated items in the form source_id, where source 0 means a leave request</param>
        /// <param name="action">1 approves, any other value rejects</param>
        /// <param name="processType">The process type of leave requests</param>
        public void MultipleOperation(string list, int action, int processType)
        {
            // Items are handled one by one in list order; an exception on any item stops the loop,
            // so later items are not processed.
            foreach (string item in list.Split(','))
            {
                // Each item must be a source and an id joined by an underscore; for 0_15, source
                // is 0 and id is 15. An item without an underscore makes parts[1] throw
                // IndexOutOfRangeException. An empty item, such as one from an empty list, makes
                // Convert.ToInt32 throw FormatException. Spaces around the numbers are accepted by
                // the conversion.
                string[] parts = item.Split('_');
                int source = Convert.ToInt32(parts[0]);
                // id is the second part; a third part, as in 0_15_7, is ignored.
                int id = Convert.ToInt32(parts[1]);

                // Only action 1 approves; every other value, including 0 or negative numbers,
                // takes the reject branch.
                if (action == 1)
                {
                    // Source 0 marks a leave request, handled by the leave adapter with id as the
                    // leave id; any other source treats id as an approval ins step id. For
                    // example, 0_15,3_42 with action 1 and processType 2 calls
                    // ApproveRealisationConfirmation for leave 15, then Approve(42).
                    if (source == 0)
                    {
                        // The leave is loaded before the process type is checked, so the lookup
                        // runs even when no branch below matches.
                        LeaveApiDTO leave = _leaveBusinessAdapter.GetById(id);
                        // Process type 1 accepts as supervisor, 2 approves the realisation
                        // confirmation, and 100 approves the cancellation. Any other value leaves
                        // the leave untouched without an error.
                        if (processType == 1)
                        {
                            _leaveBusinessAdapter.AcceptAsSupervisor(leave);
                        }
                        else if (processType == 2)
                        {
                            _leaveBusinessAdapter.ApproveRealisationConfirmation(leave);
                        }
                        else if (processType == 100)
                        {
                            _leaveBusinessAdapter.ApproveCancellation(leave);
                        }
                    }
                    else
                    {
                        // Approve re-reads the step detail, so each batch item costs its own
                        // detail lookup and its own ApprovalBusiness instance.
                        Approve(id);
                    }
                }
                else if (source == 0)
                {
                    // When rejecting a leave, only process type 1 leads to a call. For 2, 100 or
                    // any other value, the leave is loaded and nothing else happens.
                    LeaveApiDTO leave = _leaveBusinessAdapter.GetById(id);
                    if (processType == 1)
                    {
                        _leaveBusinessAdapter.RejectRequestAsSupervisor(leave);
                    }
                }
                else
                {
                    // Non-leave items are rejected through the same step path as single
                    // rejections.
                    Reject(id);
                }
            }
        }

        /// <summary>
        /// Approves the given approval ins step and goes on with the next step.
        /// </summary>
        /// <param name="approvalInsStepId">The approval ins step ID</param>
        public void Approve(int approvalInsStepId)
        {
            // The detail is read through a separate ApprovalInsBusiness, which is disposed before
            // ApprovalBusiness is created. If the detail is null, the next line throws
            // NullReferenceException.
            ApprovalInsDetailDTO detail = GetApprovalInsDetail(approvalInsStepId);
            // The detail's process type is parsed into ApprovalProcessTypeEnum, so
            // ApprovalBusiness is bound to the step's own process and object.
            var processType = (ApprovalProcessTypeEnum)Enum.Parse(typeof(ApprovalProcessTypeEnum), detail.ProcessTypeId.ToString());

            using (ApprovalBusiness business = new ApprovalBusiness(processType, detail.ProcessObjectId))
            {
                // The step's status is updated to Approved before ProcessNextStep is called; the
                // two calls run in this order on the same business instance.
                business.UpdateStep(detail, ApprovalStatusEnum.Approved);
                // ProcessNextStep is called in both Approve and Reject, so a rejection also passes
                // control to whatever the business layer decides comes next.
                business.ProcessNextStep();
            }
        }

        /// <summary>
        /// Rejects the given approval ins step and goes on with the next step.
        /// </summary>
        /// <param name="approvalInsStepId">The approval ins step ID</param>
        public void Reject(int approvalInsStepId)
        {
            // Reject follows exactly the same sequence as Approve; only the status written to the
            // step differs.
            ApprovalInsDetailDTO detail = GetApprovalInsDetail(approvalInsStepId);
            var processType = (ApprovalProcessTypeEnum)Enum.Parse(typeof(ApprovalProcessTypeEnum), detail.ProcessTypeId.ToString());

            using (ApprovalBusiness business = new ApprovalBusiness(processType, detail.ProcessObjectId))
            {
                business.UpdateStep(detail, ApprovalStatusEnum.Rejected);
                business.ProcessNextStep();
            }
        }

        /// <summary>
        /// Checks whether the employee has a valid approval definition for the process type.
        /// </summary>
        /// <param name="employeeId">The employee id</param>
        /// <param name="processTypeId">The process type id</param>
        /// <returns>Returns true or false</returns>
        public bool HasApprovalProcess(int employeeId, int processTypeId)
        {
            bool result = false;

            // The int is cast straight to ApprovalProcessTypeEnum, which never throws, and the
            // same id is also passed to HasValidDef along with the employee.
            using (ApprovalBusiness business = new ApprovalBusiness((ApprovalProcessTypeEnum)processTypeId))
            {
                result = business.HasValidDef(processTypeId, employeeId);
            }

            return result;
        }

        /// <summary>
        /// Gets the process object of the given approval ins step.
        /// </summary>
        /// <param name="approvalInsStepId">The approval ins step ID</param>
        /// <returns>ApprovalInsDetailDTO</returns>
        public ApprovalInsDetailDTO GetApprovalProcessObject(int approvalInsStepId)
        {
            using (ApprovalInsBusiness businness = new ApprovalInsBusiness())
            {
                // Thin delegation: each call opens and disposes its own ApprovalInsBusiness.
                return businness.GetApprovalProcessObject(approvalInsStepId);
            }
        }

        /// <summary>
        /// Processes the object of the approval with the given status.
        /// </summary>
        /// <param name="approvalInsDetailDTO">The approval ins detail</param>
        /// <param name="approvalStatus">The approval status</param>
        public void ProcessObject(ApprovalInsDetailDTO approvalInsDetailDTO, ApprovalStatusEnum approvalStatus)
        {
            using (ApprovalInsBusiness businness = new ApprovalInsBusiness())
            {
                // The status chosen by the caller is passed unchanged to the business layer,
                // together with the detail.
                businness.ProcessObject(approvalInsDetailDTO, approvalStatus);
            }
        }

        /// <summary>
        /// Gets the approval steps of a process object for employee self service.
        /// </summary>
        /// <param name="approvalProcessType">The approval process type</param>
        /// <param name="processObjectId">The process object id</param>
        /// <returns>B2EApprovalGraphDTO</returns>
        public B2EApprovalGraphDTO GetB2EApprovalGraph(ApprovalProcessTypeEnum approvalProcessType, int processObjectId)
        {
            // The graph is created up front, so an object with no approval instance still gets a
            // graph, just with no steps added.
            B2EApprovalGraphDTO graph = new B2EApprovalGraphDTO();

            // ApprovalBusiness is bound to the process type and object, while ApprovalInsBusiness
            // reads the instance. Both stay open together because GetAllInsSteps takes the
            // ApprovalInsBusiness as an argument.
            using (ApprovalBusiness approvalBusiness = new ApprovalBusiness(approvalProcessType, processObjectId))
            {
                using (ApprovalInsBusiness approvalInsBusiness = new ApprovalInsBusiness())
                {
                    // The approval instance is looked up by the process type's int value and the
                    // object id.
                    ApprovalInsMasterDTO approvalIns = approvalInsBusiness.GetApprovalIns((int)approvalProcessType, processObjectId);
                    // With no assigned instance, the loop is skipped and an empty graph comes
                    // back.
                    if (approvalIns.Assigned())
                    {
                        // Steps are added in the order GetAllInsSteps returns them, and each
                        // step's OrderNo is copied into its entry as an int.
                        foreach (ApprovalInsStepsDTO step in approvalBusiness.GetAllInsSteps(approvalInsBusiness, approvalIns.Id))
                        {
                            // There is one entity lookup per step, by the approver's EmployeeId;
                            // an unassigned result yields an empty name rather than an error.
                            EmployeeNameSurnameEntity employee = BaseDAO.Get<EmployeeNameSurnameEntity>(step.EmployeeId);
                            // IsSubstitute is true whenever the step has any substitute role other
                            // than ApprovalRoleEnum.None. Role and status are copied as their
                            // display texts.
                            graph.Steps.Add(new B2EApprovalGraphStepDTO
                            {
                                ApproverNameSurname = employee.Assigned() ? employee.NameSurname : string.Empty,
                                ApproverRoleDisplay = step.RoleIdDisplay,
                                StepStatusDisplay = step.StepStatusDisplay,
                                OrderNo = (int)step.OrderNo,
                                IsSubstitute = step.SubstitueRoleId != ApprovalRoleEnum.None
                            });
                        }
                    }
                }
            }

            // The graph is returned after both business objects are disposed, and it holds only
            // plain DTOs.
            return graph;
        }
    }
}
