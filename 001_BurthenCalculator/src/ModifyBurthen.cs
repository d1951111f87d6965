/*
 * Holds one named load correction: the name, the correction value and the default flag are set
 * only in the constructor and exposed afterwards through read-only getters, so the entry stays as
 * it was built.
 */
using System;

namespace BurthenCalculator
{
    /// <summary>
    /// 按名称取用的荷载修正值（如朝向、层顶、地下室、玻璃层数）；IsDefault 标出同组中优先取用的一项。
    /// </summary>
    public class ModifyBurthen
    {
        private String _name;
        private BurthenValue _modifyValue;
        private Boolean _isDefault;

        public ModifyBurthen(String name, BurthenValue modifyValue, Boolean isDefault)
        {
            this._name = name;
            this._modifyValue = modifyValue;
            this._isDefault = isDefault;
        }

        public String Name
        {
            get { return this._name; }
        }
        public BurthenValue ModifyValue
        {
            get { return this._modifyValue; }
        }
        public Boolean IsDefault
        {
            get { return this._isDefault; }
        }
    }
}
