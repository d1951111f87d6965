/*
 * Serializable data holder for one controller entry: names, a quantity, an integer type code and a
 * standard flag. Properties read and write the private fields directly with no validation, so a
 * new instance holds nulls, zeros and false.
 */
using System;

namespace VALVAFEN.ModelView
{
    /// <summary>
    /// Runtime serialization stores the private fields by name, so renaming them changes the
    /// serialized form.
    /// </summary>
    [Serializable]
    public class IdacController
    {
        private string _cotrollerName;
        private string _customerName;
        private int _quantity;
        private int _controllerType;
        private bool _isStandard;
        public IdacController()
        {
        }
        public string ControllerName
        {
            get { return _cotrollerName; }
            set { _cotrollerName = value; }
        }
        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public int ControllerType
        {
            get { return _controllerType; }
            set { _controllerType = value; }
        }
        public bool IsStandard
        {
            get { return _isStandard; }
            set { _isStandard = value; }
        }
    }
}
