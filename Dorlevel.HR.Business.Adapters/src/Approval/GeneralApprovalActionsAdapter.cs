/*
 * Exposes approval-inbox operations: it lists pending approval steps with each requester's photo,
 * approves or rejects workflow steps and leave requests (one at a time or in comma-separated
 * batches), checks whether an approval definition exists, and builds a step-by-step approval graph
 * for one process object. Each method opens its own ApprovalInsBusiness or ApprovalBusiness in a
 * using declaration, and that object is disposed when the method returns, so no business object is
 * held between calls. Leave requests go through the injected ILeaveBusinessAdapter instead of the
 * workflow engine. The only shared state is the two number properties and that adapter.
 */
using Dorlevel.HR.Aspect;
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.Business.Approval;
using Dorlevel.HR.DTO;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.DTO.Api.B2E;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.DTO.Approval;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.Entity;
using Dorlevel.HR.Entity.Api;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Lib.DTO.SSO;
using Dorlevel.HR.Lib.Enums.Sso;
using Dorlevel.HR.Resource;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using Dorlevel.Framework.Core;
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
  /// Implements IApprovalActionsAdapter. Its instance state is the injected leave adapter and the
  /// ModuleNo and ProgramNo values set by the constructor.
  /// </summary>
  public class GeneralApprovalActionsAdapter : IApprovalActionsAdapter
  {
    #region "properties"

    public short ModuleNo { get; set; }
    public int ProgramNo { get; set; }

    #endregion properties

    /// <summary>
    /// Set once in the constructor. MultipleOperation uses it only for items whose type flag is 0.
    /// </summary>
    private readonly ILeaveBusinessAdapter _leaveBusinessAdapter;

    /// <summary>
    /// Base64 text assigned to an item's Image whenever no employee photo matches or the matched
    /// photo bytes are null, so Image is never left unset in the in-progress lists.
    /// </summary>
    private const string NoImage = "iVBORw0KGgoAAAANSUhEUgAAAPoAAAD7CAIAAADM0h7PAAAAA3NCSVQICAjb4U/gAAAAlnpUWHRSYXcgcHJvZmlsZSB0eXBlIEFQUDEAAHicVY5BDsMgDATvvIInjG0w8BxUkSpS1Vb5/6EHSNvsZaVZa9fhPp7j2G/xfby2/TFCjDFGkRpSS007UJlSMEFQoCzk073VQgJk8cFFGW9uLsV8XhhAmz2JhUxNDaTPfHV9PXf+N/L51yldmf46s1qzuth1S2w+AUD4AOdVNXTvLP3VAAAQw0lEQVR4nO2d23ajuhJFJRBXJ53+/8/r/oKdm8EGcR7WcbUifCE2Dlha82GPdLbjKGZSlIqS0H/+/FFKaa0VIQe01n3f6wNJkmit27ZN03Tpod2ESZJEKWWtXXokZC3Ab2ttkiTDMFhroUeapo8eFg1OYkhPiFJqGIb9fg+zEd2VUtZarfVDh0WttcmyTE5fQhS0MEYpZa0dhmEYBslhHj0smr7vcdlaeiRkReCaD9ER1/HPpcd1KwlFJ2PECqTvfd8vO565MAztZAwCuda667pHn566UHQSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFB3UlEUHcSEdSdRAR1JxFhlh5A+Git5ethGCa+csrryXeh7vdlGIZhGOCx1nosNLDWaq1dufH1qdeT66DudwGKa62TJIHx1tphGJLkePYo54P3HUb3eaHudwGhWiK01toYo7W21rov82ym3PeGut8FN2+R6K5OZ+e4CCjHeKYx94C634Vbwrab6HtXA3Ij1P0uyLwzTVNjTJZleZ6naZokiVeoGYah7/vPz098Ya1Flo8LAmP8vFD3u5AkSZ7nZVkWRWHM/z9kKdG4DMNgjKmqylq73+93u13btvv9nnH9Hui/f/8uPYYHQGvd932SJEmSuDUWd0qKbxpjyrKs6xqx/IrfNQxD0zRN08B77wxhgfIWGN0nIcn3MEIKjojodV0XRTGOzUdD+/hX4N2qqsrzvOu6pmk+Pz93ux1OHpnXMvZfB3WfhGiNf7qzSfyvoijc1CVNU/dn1eR4LGdFmqaS9398fLRt615eZv8DI4G6T8KtKuoD8NgYUxRFVVVFUeBl1tor0pijvQZpmlZVlWXZ+/v75+eniM5k5jqo+zdw4zQy+DRN67rebDYI55JsuD81RU0v1fHUN8a8vLxkWfb6+tp1nTGGAf46qPskvLs/cD3Lsufn56Io3NTFvfk/PQZffGWSJHVdD8Pw8fGx2+2umwQT6j4JV2L8N8/zzWbz9PSEF7jJPZIZtznMfc2Z3zK+G4VJsDqUfTabDd6f0f06GCQmgdtDIn2SJFVVbTabcQ+j+trv9d37qR6e1ijayDlGvgt1n4R7g1Oc82o1Xt3G+6a6an4pSYucQsaYzWZT17U6nHhMbKbDT2oSuMOPL4qiqOvaawf4SXBtQSHIHriYKRFF3acjPTBlWZZluaBbUuZP05Q3Wb8FdZ+EtAwURVEUxdLD+TcSFIUWvNQ8FtR9KkmS4KZPnuf4zrKrMbIscwO8tBiQM1D3SaC2mGVZURRn1mr8GJgES8+CNPAsNZ5HgbpPBRPENE3diuTiQ3IDPLkIdZ8EbvcgjZFdAxaUDJUiBPgsy2SQS43nUaDuk9Bal2Xp9rjL/c6lxoOgjmvO+A4uOQp1nwTaccc3khZHWu3VCpKr9UPdL4N7mVmWSVxfekRfGhaMMTJhXXRQDwB1v8wKldLOlmMoGa3hJFw/1P0yWussy9bWmiJ+Y4GsWlOKtVrWdQjXCeaF6tCSpVYT4wUMj7pfhLpPwrPc2/FrWbSzE+XSY1k71P0y8Elaz9djlVspWs+o1gx1n4rU++Su6oLJw3hZCXtmpkDdLzPOE1aVJa/wbsBqoe6TkGR9nRF0naNaIdR9EmtbRSE9arJ56tIjegyo+2Vk5Z5ak/HKGYwMj5yHul8GunsJw3ryh6PDI0eh7pcZhmG32yFhWEnF3avMdF3HfGYK1P0y8MmNoIvr7sLcfTrUfRJ93+92O2+TsKUHpZRS1tqmaVY1pDVD3ScxDAOeqOE2Zi2ol9xGxZVnbYWj1ULdJwHd27ZVSo33sltkPKDrOplXUPeLUPdJoPqx2+1WsrwDjQyYQ2PRKjOZKVD3qVhr8bAktXQmow6bCfd9j8RdrWz2vFqo+zfY7/dN0+DrxcM8Jqk4/by9V8kpqPskZKeNpmm2261aQaLcti0eXyMraBngL0LdpwKlEOBFsqUGg8yqbVs5D6n7FKj7VOBT3/fb7RYPuXZLNO4TNebVbvxu1trPz09cZNyXLX7BWT/UfSpY06S17rpuu92iKKkOz2nC/8JT3mfXbtwysN1uUZBxHytCLsJnM01CYidifNM08txgySVkBffsvxdtAigHtW379vaGWvvaNkdYP/y8piLbMsLppmne39/RWXB04fYsyDkG13e73fv7+3a7ldNPHt0x128MG+o+FVlRIXnL5+fnf//9h6wGAXj2u5tut2PXda+vr03TGGPcc4zJzHSo+yT0AWtt13XqsBVH27avr6+YuaZpOvvtJ2xgprVumsY9tWQZobtHJLkIc/epYA4qO3DAbK1127Z933ddh2dnz7uPJH7XdrtFvg6tkVN5L8Nlh1nNeaj7VER3ySLkO13Xvb29dV339PSU5/lcriOTeXt7w9VDbJatrnEySDmIpfeLUPepjLfLcx96ilr4fr/Hc/nOSy9vcuo1fd/v9/vdbvf6+qpGO9vgx6XML7Pnxfs01w91vwnXfmvtbrfruq5pmrIssyzL81x2hXdb0j3LvTfBO2y32/1+zznovFD3W3GnjChWogc9TdM8z/M8z7IsyzL3aQjjH0c4b9sWDb2sLd4J6n4TXrqMGqUkG03TtG2bpqkxBpHe26oXEwD08fZ9D9HlnRnaZ4e634q7w5H8UxJ9LIPa7/en+ii9KC4zTsAK47xQ95tw7/LI4lHchFInMnUP98cH54mtkh39wF8RD9R9Hrzcwz0BTn1HcLtu3PoPXZ8d6n4TCMBuwu1tCiCWy50g7x2814v6PzP+2KDuN+HJqr6W592E/tTUc/xNd/orD8lhpJ8F6n4T+tjjs73Qrr4G74tvqJxrAvpz3FNlfIKR6VD3m5A+Am+6Oe5pwRduMuPeW0VHgNtTKam8+1aM8TdC3W9Ccnc3aZFulonRHaV3mafKFePoith1PvrvUaDut+IVIpXzPErhTJOM1GSGr7vIi/3em1D0W6DuN+HWZNTXcJ4eMMagj9KbrbqnB3YY7roOiznGOyW5t58Uc/droe434T7QNE1TtMcYY4qi0A4X30c6eNEittvt0G2Gqaq7zYF4f9e/K1So+01orYsDWZa5OfqpvOXo+0jeguXeeZ6rw+pYtI61bSs7/ZKroe5fkLRbliwpJ/RKWJVux7quj3YKTCyxn0drbYwxxlRVZa3Fjk5N04x3uB7f25JrDpIotsID/ffv36XHsCIkOUEkFt2lYSvP87IsEculp+UnM2l4//HxIYm+nIduJcfN9dlqJjC6fwFmS8ItnV5JkpRlWdd1URSeOj88a0ySBCebBPv9ft/3fZIkWNSnvq7d/vkRrhnqfhIEyyzLiqKoqgpLNOR/qRMt6fPG+1PvhjkDsilIj+ReKphuDUfuAxDq/g+pjSDAQ/S6rvM8d7OaMxtd3GMqeWoagN+FWlBVVR8fH7L/tXeS0HWBuv9DehvTNC2KAjm6MUY5zQLnfxxfzJg8HK3Tux5jVMaYX79+QXoUMbGlnoR55jOAuvuI6LKbwPB1py53D1T5qR9IlN13hs2SXGGEWB+IZd1t26Jar7lMxIG6/0NrjfloWZZuIBfp3XKNOlZHn911KbzIb5Tyojp2jqVpiuwLu3LjaYEsywiR6o4cXaZxwzDkeV5V1a9fv878yBm57xTUx1Wgi78Usw70LyC3UYe/Vy5K0TYjxKi7e6RlwlfX9WazWXhkcyA3yDabTZ7n7+/vHx8fqFS6f3JsooPodJfKNKrU1tqiKJ6fn6uqWnpoM+DdUTLGPD09IcxLKu/eiootp49Od4CLe5IkdV0/PT0VRaEO87+lhzYPcpMViU2SJO/v77KXarQBPjrdpcUFcf3l5cUYE8yddjdy4/KFv6uua6UUWg/kxsLSg12Ahz/A16G1fnp6en5+RlldjSaFj8vR9gGk8vL3RludjDG6a62rqsKxR6iTBf8BxDy3TqqcGTnKrMMwSIFyyVEuRCAh7RSDg3zTGPP792+EN+msCsN1+TOH0ZpAmatsNht5FsOig12AwKO7G9vwnbIsX15ephSwHxG35V2+8PZhLctSa42nJGRZFlWTcOC6u0EOrbOIbUuPa0mSJMmyrCxLtM4rpzneLVMGSfgHXqIaitBeg0CcpGlaVZW7FGt8WQiSwA+86zqaSZYdz0pAPb6qKiwhd6et3jwnMMLXHQevLMvNZqO5atMBlzuUp+QWW8Cuq+B1l5YYyWHCPpxTcD8BLL2Vmw8q9M8ncN2VUqi+oU1AyhSR467rq+u6qir3uhdw+h647rIGT2vd9/3w9RGNEaIPqEOajudGKeccoO6PgbvsSLJ2PNpXKSXPvmNlBshSlaqq3ObngPOZcA682+sn5QV3+wAQ8LG8DgQI7PUX/IcTiO7uzXO5h4rNYcbJevAH9VtA9zzPMb0Jm0B0B17SiQ0FvJYpchRjjOxxydz98dCHDRa9+4VhT8WuA9dDbMwddlAIRPdxpwfyUc5Kp4PosPQo7ksgNrghXBrCcHWOdqHadLBqG9sas0XsMRhH91OxKuDDeTWSz4QdFwLR3V1aL0dOFqp5Lw77iH4L98xH+sfo/khE0sh6D7TD0mO5F0HpLmFJHv217HgeCClbhd1TFI7u3mI86n4FjO4PhhwqliCn427Uwej+GIjo3j695FsEHNpVSLq7BFxbuAfexxXwpxfUXTRph1ShR6m5iK1KG050Rw4jW4KR6XiJX8DRPRzdCbkIdScRQd1JRFB3EhHUnUQEdScRQd1JRASlu5TelVLBL7ucneHrw8GDJCjdPcI+cnci7A8tZN3JFMbXwICND1b3gI/ZXQn7cwtT97CP2Yx4a1UXHMnPEJTuwW+CNTuxfVZB6U6uICrjqTuJiKB0Z6H9CsbbUQUc74PSndxO2CEjQN3DPmD3w3sSRJAEqLsK/ZjNyzh1CfijC0T3o+lmwIftfoT9oQWiO/CkD3jKdT/C/tCC0l0Iu7xAriZA3Sn6t2CL2OPhHrPBYcEhPQrjLcKpOyEhEJTuDOfkPEHp7hHwRZlcR8i6E+IRsu7Mba4g7Cl+ULoze7mRgEUHQelObofR/QFwH1CDLd77vmewv4jXBRn8o8gCeXrHMAzWWuU8JL7ruqZp+ISm8+CJnNZafHp93/d9j+8sPbS7EIjuaZq6l+D9fo/oHuphmwtrrQQIfAH1Qw0TgejuXo7xnb7vcQgXHdcDIGFC1DfGhBomAtFdnXiqFnU/j7eTJqJGwB9aILqL2dZaCfMBVxjmou97fCGT1LA/tEB0R6YuOaiUaMI+eLPgPn5ZHT405u6rxstbUKgJ+LDNiMxQvUix9LjuQji6u1/EsFX5LOB66M7yQxUdMPiRiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4igrqTiKDuJCKoO4kI6k4i4n/fRrK1Fj71ggAAAABJRU5ErkJggg==";

    public GeneralApprovalActionsAdapter(ILeaveBusinessAdapter leaveBusinessAdapter)
    {
      _leaveBusinessAdapter = leaveBusinessAdapter;
      // Fixed values assigned on every construction; callers may overwrite them because both
      // setters are public.
      ModuleNo = 416;
      ProgramNo = 1;
    }

    /// <summary>
    /// Returns true only when GetApprovalInsStep finds a step for the id; a missing step gives
    /// false rather than an error.
    /// </summary>
    public bool IsStepExists(int approvalInsStepId)
    {
      using var approvalInsBusiness = new ApprovalInsBusiness();
      var insStep = approvalInsBusiness.GetApprovalInsStep(approvalInsStepId);

      return insStep != null;
    }

    /// <summary>
    /// Thin pass-through that Approve and Reject use to load the step, including its ProcessTypeId
    /// and ProcessObjectId.
    /// </summary>
    public ApprovalInsDetailDTO GetApprovalInsDetail(int approvalInsStepId)
    {
      using var approvalInsBusiness = new ApprovalInsBusiness();
      var stepDetail = approvalInsBusiness.GetApprovalInsDetail(approvalInsStepId);

      return stepDetail;
    }

    /// <summary>
    /// Works on the caller's filter object, so the added criterion and any default order stay on
    /// that object after the call.
    /// </summary>
    public IPagedResult<ApprovalInsListDTO> GetInProgresses(FilterDTO filter)
    {
      // ANDs the caller's criteria with StepStatus equal to Unapproved, so only pending steps are
      // returned whatever else the filter asks for.
      filter.Criteria = filter.Criteria & new NCriteria("StepStatus", NCrType.Equal, Convert.ToInt32(ApprovalStatusEnum.Unapproved), false);

      // Defaults to newest steps first only when the caller gave no ordering; an explicit ordering
      // is kept unchanged.
      if (filter.OrderList == null || filter.OrderList.Count == 0)
      {
        filter.OrderList = new List<NOrder>
                {
                    new NOrder("StepCreationDate", NOrderDir.Desc)
                };
      }

      using var approvalInsBusiness = new ApprovalInsBusiness();

      // get list of employees profile photo
      var employeePhotoList = approvalInsBusiness.GetEmployeePhotoList();

      // The photo list is loaded once before paging and then searched in memory for each row on
      // the page, rather than queried per row.
      var insPage = approvalInsBusiness.GetApiInProgressSteps(filter);
      foreach (var page in insPage.Items)
      {
        // FirstOrDefault takes the first photo entry for the row's ProcessEmployeeId. Rows with no
        // matching entry get null here.
        var employeePhoto = employeePhotoList.FirstOrDefault(i => i.EmployeeId == page.ProcessEmployeeId);
        // Three outcomes: a matched entry with photo bytes gives their Base64 text; a matched
        // entry with null bytes, or no entry at all, gives NoImage.
        page.Image = employeePhoto != null ? employeePhoto.ProfilePhoto != null ? Convert.ToBase64String(employeePhoto.ProfilePhoto) : NoImage : NoImage;
      }
      return insPage;
    }

    /// <summary>
    /// Same flow as GetInProgresses, with the same filter changes, but the query is narrowed to one
    /// process type and each row also gets a translated type description.
    /// </summary>
    public IPagedResult<ApprovalInsListDTO> GetInProgressesByProcessType(FilterDTO filter, int processTypeId)
    {
      filter.Criteria = filter.Criteria & new NCriteria("StepStatus", NCrType.Equal, Convert.ToInt32(ApprovalStatusEnum.Unapproved), false);

      if (filter.OrderList == null || filter.OrderList.Count == 0)
      {
        filter.OrderList = new List<NOrder>
        {
          new NOrder("StepCreationDate", NOrderDir.Desc)
        };
      }

      using var approvalInsBusiness = new ApprovalInsBusiness();

      // get list of employees profile photo
      var employeePhotoList = approvalInsBusiness.GetEmployeePhotoList();

      var insPage = approvalInsBusiness.GetApiInProgressStepsByProcessType(filter, processTypeId);
      foreach (var page in insPage.Items)
      {
        var employeePhoto = employeePhotoList.FirstOrDefault(i => i.EmployeeId == page.ProcessEmployeeId);
        page.Image = employeePhoto != null ? employeePhoto.ProfilePhoto != null ? Convert.ToBase64String(employeePhoto.ProfilePhoto) : NoImage : NoImage;
        // The numeric ProcessTypeId is parsed as a WaitingOperationsTypeEnum and passed to
        // NLanguageResource.Translate, which sets the description text for the row.
        page.ProcessTypeDesc = NLanguageResource.Translate((WaitingOperationsTypeEnum)Enum.Parse(typeof(WaitingOperationsTypeEnum), page.ProcessTypeId.ToString()));
      }
      return insPage;
    }

    /// <summary>
    /// list holds comma-separated "flag_id" tokens. For example, "0_15,1_42" with action 1 and
    /// processType 1 accepts leave 15 as supervisor and approves workflow step 42. Any action other
    /// than 1 is treated as rejection. Items run in order, so if one throws, the earlier items are
    /// already processed.
    /// </summary>
    public void MultipleOperation(string list, int action, int processType)
    {
      var arr = list.Split(',');
      for (int i = 0; i < arr.Length; i++)
      {
        // Each token must have a flag before and an id after the underscore; the id is read from
        // index 1.
        var items = arr[i].Split('_');
        var isLeaveRequest = Convert.ToInt32(items[0]);//0 for leave request, 1 for workflow approval steps
        var itemId = Convert.ToInt32(items[1]);

        //Onaylama
        if (action == 1)
        {
          if (isLeaveRequest == 0)
          {
            // The leave is loaded by id and passed whole to the leave adapter call chosen by
            // processType.
            var leave = _leaveBusinessAdapter.GetById(itemId);
            // Approving a leave supports processType 1, 2 and 100; any other value matches no case
            // and leaves that leave request untouched.
            switch (processType)
            {
              case 1://Unit manager
                _leaveBusinessAdapter.AcceptAsSupervisor(leave);
                break;
              case 2://İK
                _leaveBusinessAdapter.ApproveRealisationConfirmation(leave);
                break;
              case 100://iptal
                _leaveBusinessAdapter.ApproveCancellation(leave);
                break;
            }

          }
          else
            Approve(itemId);

        }
        //Reddetme
        else
        {
          // Leave rejection has a case only for processType 1 (supervisor rejection); every other
          // processType does nothing to the leave.
          if (isLeaveRequest == 0)
          {
            var leave = _leaveBusinessAdapter.GetById(itemId);
            switch (processType)
            {
              case 1://Unit manager
                _leaveBusinessAdapter.RejectRequestAsSupervisor(leave);
                break;
            }
          }
          else
            Reject(itemId);
        }

      }

    }

    /// <summary>
    /// The step is loaded again by id, and its process type and object id choose which
    /// ApprovalBusiness handles it.
    /// </summary>
    public void Approve(int approvalInsStepId)
    {
      var approvalInsDetailDTO = GetApprovalInsDetail(approvalInsStepId);

      // ProcessTypeId is turned into text and parsed as ApprovalProcessTypeEnum, binding the
      // business object to that process and object.
      using var approvalBusiness = new ApprovalBusiness((ApprovalProcessTypeEnum)Enum.Parse(typeof(ApprovalProcessTypeEnum), approvalInsDetailDTO.ProcessTypeId.ToString()), approvalInsDetailDTO.ProcessObjectId);
      approvalBusiness.UpdateStep(approvalInsDetailDTO, ApprovalStatusEnum.Approved);
      // Runs after UpdateStep, so the approved status is recorded before the workflow moves on to
      // the next step.
      approvalBusiness.ProcessNextStep();
    }

    /// <summary>
    /// Same sequence as Approve, with the step marked Rejected before ProcessNextStep runs.
    /// </summary>
    public void Reject(int approvalInsStepId)
    {
      var approvalInsDetailDTO = GetApprovalInsDetail(approvalInsStepId);

      using var approvalBusiness = new ApprovalBusiness((ApprovalProcessTypeEnum)Enum.Parse(typeof(ApprovalProcessTypeEnum), approvalInsDetailDTO.ProcessTypeId.ToString()), approvalInsDetailDTO.ProcessObjectId);
      approvalBusiness.UpdateStep(approvalInsDetailDTO, ApprovalStatusEnum.Rejected);
      approvalBusiness.ProcessNextStep();
    }

    /// <summary>
    /// The int is cast straight to ApprovalProcessTypeEnum for the constructor and is also passed
    /// as an int to HasValidDef together with the employee id.
    /// </summary>
    public bool HasApprovalProcess(int employeeId, int processTypeId)
    {
      bool result = false;

      using var approvalBusiness = new ApprovalBusiness((ApprovalProcessTypeEnum)processTypeId);
      result = approvalBusiness.HasValidDef(processTypeId, employeeId);

      return result;
    }

    /// <summary>
    /// Pass-through to ApprovalInsBusiness for the process object behind one step.
    /// </summary>
    public ApprovalInsDetailDTO GetApprovalProcessObject(int approvalInsStepId)
    {
      using var approvalInsBusiness = new ApprovalInsBusiness();
      return approvalInsBusiness.GetApprovalProcessObject(approvalInsStepId);
    }

    /// <summary>
    /// Hands the detail and status to ApprovalInsBusiness.ProcessObject inside its own short-lived
    /// business scope.
    /// </summary>
    public void ProcessObject(ApprovalInsDetailDTO approvalInsDetailDTO, ApprovalStatusEnum approvalStatus)
    {
      using var approvalInsBusiness = new ApprovalInsBusiness();
      approvalInsBusiness.ProcessObject(approvalInsDetailDTO, approvalStatus);
    }


    /// <summary>
    /// Returns an empty graph with no steps when no approval instance exists for the process type
    /// and object.
    /// </summary>
    public B2EApprovalGraphDTO GetB2EApprovalGraph(ApprovalProcessTypeEnum approvalProcessType, int processObjectId)
    {
      var approvalGraph = new B2EApprovalGraphDTO();

      using var approvalBusiness = new ApprovalBusiness(approvalProcessType, processObjectId);
      using var approvalInsBusiness = new ApprovalInsBusiness();
      // The approval instance is looked up by the int value of the process type and the object id;
      // its Id is then used to load every step.
      var mst = approvalInsBusiness.GetApprovalIns((int)approvalProcessType, processObjectId);

      if (mst.Assigned())
      {
        var allSteps = approvalBusiness.GetAllInsSteps(approvalInsBusiness, mst.Id);

        foreach (var step in allSteps)
        {
          // Loads the approver's name record for each step. If none is found, the step is still
          // added, with an empty name.
          var employee = BaseDAO.Get<EmployeeNameSurnameEntity>(step.EmployeeId);

          approvalGraph.Steps.Add(new B2EApprovalGraphStepDTO
          {
            ApproverNameSurname = employee.Assigned() ? employee.NameSurname : string.Empty,
            ApproverRoleDisplay = step.RoleIdDisplay,
            StepStatusDisplay = step.StepStatusDisplay,
            OrderNo = (int)step.OrderNo,
            IsSubstitute = step.SubstitueRoleId != ApprovalRoleEnum.None
          });
        }
      }

      return approvalGraph;
    }
  }
}
