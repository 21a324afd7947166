/*
 * Defines the type tags, the entry contract implemented by CConfigObject, and a get/save service
 * with separate default-value methods. The tag picks which parse ObjectVrednost applies; save
 * methods report success as a bool.
 */
using System;

namespace evveVio.Base
{
    public enum ConfigObjectEnumeration
    {
        String,
        Int,    //  броеви
        Float,  // decimalni broevi
        Double, // dupla preciznost broevi
    }

    public interface IConfigFunction
    {
        IConfigObject GetConfig(string ImeID);
        IConfigObject GetDefaultConfig(string ImeID);
        bool SaveConfig(IConfigObject configObject);
        bool SaveDefaultConfig(IConfigObject configObject);
    }

    public interface IConfigObject
    {
        string ImeID { get; set; }
        string Vrednost { get; set; }
        ConfigObjectEnumeration Type { get; set; }
        int Dolzina { get; set; } //!!!maksimalna
        string Opis { get; set; }
        object ObjectVrednost { get;}
        int Ogranicuvanje {get;set;}
    }
}
