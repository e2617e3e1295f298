/*
 * Debit business classes. Some check that a feature value, material value or template item belongs
 * to its parent; the rest handle the issuing of materials to employees. A debit form belongs to a
 * receiver employee and holds items, and each item points at its own material instance, made
 * together with the item; features of that instance get values. Lists read forms by receiver, then
 * their items, then each item's instance and material, inside one session, and are paged with the
 * latest begin date first. Taking back sets an item's EndDate, and an item with no EndDate is
 * still out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Interfaces.Api.Debit;
using Dorlevel.HR.Business.Interfaces.Debit;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Debit;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Helpers.B2E;
using NHibernate;
using NHibernate.Criterion;
using ObreVio.Objects.Domain.Debit;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Debit
{
    /// <summary>
    /// No constructor passes a key property name to the base here, unlike the reference-data
    /// classes.
    /// </summary>
    public class DebitFeatureBusiness : BaseBusiness<DebitFeatureDTO, int>, IDebitFeatureBusiness
    {
    }

    public class DebitFeatureValueBusiness : BaseBusiness<DebitFeatureValueDTO, int>, IDebitFeatureValueBusiness
    {
        public bool IsExistsByFeature(int featureCode, int code)
        {
            var value = GetById(code);
            // A missing value and a value of another feature both answer false.
            return value != null && value.FeatureCode == featureCode;
        }
    }

    public class DebitMaterialValueBusiness : BaseBusiness<DebitMaterialValueDTO, int>, IDebitMaterialValueBusiness
    {
        public bool IsExistsByMaterial(int materialCode, int code)
        {
            var value = GetById(code);
            return value != null && value.DebitMaterialCode == materialCode;
        }
    }

    public class DebitTemplateBusiness : BaseBusiness<DebitTemplateDTO, int>, IDebitTemplateBusiness
    {
    }

    public class DebitTemplateItemBusiness : BaseBusiness<DebitTemplateItemDTO, int>, IDebitTemplateItemBusiness
    {
        public bool IsExistsByTemplate(int templateCode, int code)
        {
            var item = GetById(code);
            return item != null && item.DebitTemplateCode == templateCode;
        }
    }

    /// <summary>Materials, and the items issued to an employee or to the employees under a manager.</summary>
    public class DebitMaterialBusiness : BaseBusiness<DebitMaterialDTO, int>, IDebitMaterialBusiness
    {
        public IPagedResult<DebitFormAllDTO> GetDebitList(int employeeId, FilterDTO filter)
        {
            // Only the given employee counts as receiver; each issued item becomes one row
            // carrying its material's name.
            var items = HRSession.Run(s => IssuedItems(s, new[] { employeeId }).Select(x => new DebitFormAllDTO
            {
                ItemId = x.Item.Code,
                ReceiverEmployeeCode = x.Form.ReceiverEmployeeCode,
                MaterialName = x.MaterialName,
                ItemName = x.Item.Name,
                BeginDate = x.Item.BeginDate,
                EndDate = x.Item.EndDate,
                Quantity = x.Item.Quantity
            }).ToList());
            return HRSession.Page(items, filter, new NOrder("BeginDate", NOrderDir.Desc));
        }

        public IPagedResult<DebitSubEmployeeFormAllDTO> GetTeamDebitList(object managerEmployeeId, FilterDTO filter)
        {
            // The id arrives as object; Convert.ToInt32 turns a null into 0 and throws for values
            // it cannot convert.
            var managerId = Convert.ToInt32(managerEmployeeId);
            var items = HRSession.Run(s =>
            {
                // The receivers are the keys of the map that Subordinates returns for this
                // manager.
                var team = HRSession.Subordinates(s, managerId, 1);
                return IssuedItems(s, team.Keys).Select(x => new DebitSubEmployeeFormAllDTO
                {
                    ItemId = x.Item.Code,
                    SupervisorId = managerId,
                    SubEmployeeNameSurname = HRSession.NameOf(s, x.Form.ReceiverEmployeeCode),
                    MaterialName = x.MaterialName,
                    ItemName = x.Item.Name,
                    BeginDate = x.Item.BeginDate,
                    EndDate = x.Item.EndDate,
                    Quantity = x.Item.Quantity
                }).ToList();
            });
            return HRSession.Page(items, filter, new NOrder("BeginDate", NOrderDir.Desc));
        }

        /// <summary>My items always; my team's items when the employee manages anyone.</summary>
        public B2EDebitViewData GetB2EViewData(int employeeId)
        {
            var result = new B2EDebitViewData();
            result.MineTab.Visible = true;
            // The team tab shows only when the same subordinate lookup used by GetTeamDebitList
            // returns at least one entry.
            result.MyTeamTab.Visible = HRSession.Run(s => HRSession.Subordinates(s, employeeId, 1).Count > 0);
            // This is set last, after both tabs, because the helper is given the filled result.
            result.MenuItem.Visible = B2EViewDataHelper.HasVisibleTabs(result);
            return result;
        }

        private static IEnumerable<IssuedItem> IssuedItems(ISession s, ICollection<int> receivers)
        {
            // All forms are loaded and filtered in memory by receiver, then keyed by form code so
            // each item can find its form; ToDictionary throws on a repeated code.
            var forms = s.QueryOver<DebitFormDTO>().List().Where(f => receivers.Contains(f.ReceiverEmployeeCode)).ToDictionary(f => f.Code);
            // Returning early keeps an In restriction with an empty list from being sent.
            if (forms.Count == 0)
                return new IssuedItem[0];
            // Every item returned belongs to one of the keyed forms, so the dictionary lookup on
            // the next line always finds its form.
            var items = s.CreateCriteria<DebitFormItemDTO>().Add(Restrictions.In("DebitFormCode", forms.Keys.ToArray())).List<DebitFormItemDTO>();
            // ToList runs the material lookups now, while the session is open; an item with no
            // instance or no material gets a null name.
            return items.Select(i => new IssuedItem { Item = i, Form = forms[i.DebitFormCode], MaterialName = MaterialOf(s, i.DebitMaterialInstanceCode)?.Name }).ToList();
        }

        internal static DebitMaterialDTO MaterialOf(ISession s, int? instanceCode)
        {
            // The lookup takes two steps, from the item's instance code to the instance and from
            // the instance to its material; a null code, a missing instance or a missing material
            // all give null.
            var instance = instanceCode.HasValue ? s.Get<DebitMaterialInstanceDTO>(instanceCode.Value) : null;
            return instance == null ? null : s.Get<DebitMaterialDTO>(instance.MaterialCode);
        }

        private class IssuedItem
        {
            public DebitFormItemDTO Item;
            public DebitFormDTO Form;
            public string MaterialName;
        }
    }

    /// <summary>Debit forms of employees: made by hand or from a template, and taken back as a whole.</summary>
    public class DebitFormBusiness : BaseBusiness<DebitFormDTO, int>, IDebitFormBusiness
    {
        public bool IsExistsByReceiverEmployeeId(int debitFormCode, int employeeId)
        {
            // A form of another receiver answers false, as if it were missing.
            return GetByReceiverEmployeeId(debitFormCode, employeeId, null) != null;
        }

        public object GetByReceiverEmployeeId(int code, int employeeId, ExpandableFilterDTO p2)
        {
            var form = GetById(code, p2);
            return form != null && form.ReceiverEmployeeCode == employeeId ? form : null;
        }

        /// <summary>Every item of the form that is still out is taken back on the date.</summary>
        public void TakeAllItemsBack(int code, DateTime takeBackDate)
        {
            HRSession.Write(s =>
            {
                // Items already taken back keep their own end dates; only open ones get the given
                // date, each validated before its update, all in one write.
                foreach (var item in s.CreateCriteria<DebitFormItemDTO>().Add(Restrictions.Eq("DebitFormCode", code)).List<DebitFormItemDTO>())
                    if (!item.EndDate.HasValue)
                    {
                        item.EndDate = takeBackDate;
                        HRValidation.Validate(item);
                        s.Update(item);
                    }
            });
        }

        /// <summary>A new form for the employee titled after the template, with one item (and material) per template item, given today.</summary>
        public DebitFormDTO CreateWithDebitTemplate(int debitTemplateCode, int employeeId)
        {
            var template = new DebitTemplateBusiness().GetById(debitTemplateCode);
            // This check comes before anything is written, so a missing template creates no form.
            if (template == null)
                throw new KeyNotFoundException("Debit Template#" + debitTemplateCode + " not found.");
            var form = new DebitFormDTO { ReceiverEmployeeCode = employeeId, FormTitle = template.Name, Status = 0 };
            // The new code is stored on the form before the items are made, since each item points
            // at it.
            form.Code = CreateAndGetId(form);
            var items = new DebitFormItemBusiness();
            // Template items are chosen by an equality criterion on DebitTemplateCode and read
            // through GetPageOf. Each goes through CreateNewFormItemAndGetId, so every item gets a
            // fresh material instance, and a template item with no quantity issues one.
            foreach (var templateItem in new DebitTemplateItemBusiness().GetPageOf(new FilterDTO { Criteria = new NCriteria("DebitTemplateCode", NCrType.Equal, debitTemplateCode) }).Items)
                items.CreateNewFormItemAndGetId(new DebitNewFormItemDTO
                {
                    DebitFormCode = form.Code,
                    DebitMaterialCode = templateItem.DebitMaterialCode,
                    Name = templateItem.Name,
                    Quantity = templateItem.Quantity ?? 1,
                    BeginDate = DateTime.Today
                });
            return form;
        }
    }

    /// <summary>Items of a debit form: each holds one instance of a material with the values of its features.</summary>
    public class DebitFormItemBusiness : BaseBusiness<DebitFormItemDTO, int>, IDebitFormItemBusiness
    {
        public DebitFormItemDTO GetByForm(int code, int debitFormCode, ExpandableFilterDTO filter)
        {
            var item = GetById(code, filter);
            return item != null && item.DebitFormCode == debitFormCode ? item : null;
        }

        public bool IsExistsByForm(int code, int debitFormCode)
        {
            return GetByForm(code, debitFormCode, null) != null;
        }

        /// <summary>A new instance of the material and the item that issues it.</summary>
        public int CreateNewFormItemAndGetId(DebitNewFormItemDTO debitFormItem)
        {
            var instance = HRSession.Run(s =>
            {
                // A missing material throws before an instance code is taken.
                if (s.Get<DebitMaterialDTO>(debitFormItem.DebitMaterialCode) == null)
                    throw new KeyNotFoundException("Debit Material#" + debitFormItem.DebitMaterialCode + " not found.");
                var max = s.CreateCriteria<DebitMaterialInstanceDTO>().SetProjection(Projections.Max("Code")).UniqueResult();
                // The next instance code is one above the highest stored: with none stored the
                // first is 1, and with 41 as the highest the new one is 42.
                var created = new DebitMaterialInstanceDTO { Code = (max == null ? 0 : Convert.ToInt32(max)) + 1, MaterialCode = debitFormItem.DebitMaterialCode };
                s.Save(created);
                return created.Code;
            }, true);
            // The item refers to the new instance, and a null begin date becomes today.
            return CreateAndGetId(new DebitFormItemDTO
            {
                DebitFormCode = debitFormItem.DebitFormCode,
                DebitMaterialInstanceCode = instance,
                Name = debitFormItem.Name,
                Quantity = debitFormItem.Quantity,
                BeginDate = debitFormItem.BeginDate ?? DateTime.Today
            });
        }

        /// <summary>Sets the instance's value of the feature that the material value (valueCode) names.</summary>
        public void SetInstanceValue(int? instanceCode, int valueCode, string value)
        {
            // Without an instance there is nothing to attach the value to, so the call does
            // nothing.
            if (!instanceCode.HasValue)
                return;
            HRSession.Write(s =>
            {
                var materialValue = s.Get<DebitMaterialValueDTO>(valueCode);
                if (materialValue == null)
                    throw new KeyNotFoundException("Debit Material Value#" + valueCode + " not found.");
                // The material value only serves to name the feature; the stored row is found by
                // the instance and that feature.
                var current = s.CreateCriteria<DebitMaterialInstanceValueDTO>()
                    .Add(Restrictions.Eq("InstanceCode", instanceCode.Value))
                    .Add(Restrictions.Eq("DebitFeatureCode", (int?)materialValue.DebitFeatureCode))
                    .UniqueResult<DebitMaterialInstanceValueDTO>();
                if (current == null)
                {
                    // A first value for this feature gets the next code after the highest stored
                    // (1 when none), and the text goes into Name.
                    var max = s.CreateCriteria<DebitMaterialInstanceValueDTO>().SetProjection(Projections.Max("Code")).UniqueResult();
                    s.Save(new DebitMaterialInstanceValueDTO { Code = (max == null ? 0 : Convert.ToInt32(max)) + 1, InstanceCode = instanceCode.Value, DebitFeatureCode = materialValue.DebitFeatureCode, Name = value });
                }
                else
                {
                    // An existing value for the feature is overwritten, so an instance keeps one
                    // value per feature.
                    current.Name = value;
                    s.Update(current);
                }
            });
        }

        public void TakeBack(int code, DateTime takeBackDate)
        {
            var item = GetById(code);
            if (item == null)
                throw new KeyNotFoundException("Debit Form Item#" + code + " not found.");
            // The date is set whether or not the item was already taken back, and the item is
            // saved through the base's create-or-update path.
            item.EndDate = takeBackDate;
            CreateOrUpdateAndGetId(item);
        }
    }
}
