/*
 * Pairs one debit form item with the employee it belongs to, each as its own DTO.
 */
using System;
using ObreVio.Objects.Domain.Employee;

namespace ObreVio.Objects.Domain.Debit
{
    [Serializable]
    public class DebitItemOfEmployeeDTO : IHRDTO
    {
        public DebitFormItemDTO ItemDto { get; set; }
        public EmployeeLookUpDTO EmployeeDto { get; set; }
    }
}
