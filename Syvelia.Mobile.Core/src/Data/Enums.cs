namespace Syvelia.Mobile.Core.Data
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum CustomerApplicationType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"NONE")]
        NONE = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"PERSONAL")]
        PERSONAL = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"BUSINESS")]
        BUSINESS = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum AgingEmailNotificationType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"1")]
        _1 = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum EnumCurrencyPremiumUom
    {
        [System.Runtime.Serialization.EnumMember(Value = @"1")]
        _1 = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum EnumCurrencyRateStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"1")]
        _1 = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum EnumPaymentType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"1")]
        _1 = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum EnumPreferredCommunication
    {
        [System.Runtime.Serialization.EnumMember(Value = @"1")]
        _1 = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum EnumPriceSendSchedule
    {
        [System.Runtime.Serialization.EnumMember(Value = @"1")]
        _1 = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum EnumPriceSendTo
    {
        [System.Runtime.Serialization.EnumMember(Value = @"1")]
        _1 = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum EnumUnitOfMeasureType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"1")]
        _1 = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum FuelOrderType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"1")]
        _1 = 1,
    }
}
