namespace TinyIoC
{
    /// <summary>
    /// Defines action to take when a registration already exists with a type/name
    /// and a new registration is made
    /// </summary>
    public enum DuplicateImplementationActions
    {
        RegisterSingle,

        RegisterMultiple,

        Fail
    }

    /// <summary>
    /// Defines action to take when try resolve a named but type was not registered
    /// </summary>
    public enum NamedResolutionFailureActions
    {
        AttemptUnnamedResolution,
        
        Fail,
    }

    /// <summary>
    /// Defines action to take when try resolve a type but type was not registered
    /// </summary>
    public enum UnregisteredResolutionActions
    {
        /// <summary>
        /// Attempt to resolve type, even if the type has not been registered
        /// </summary>
        AttemptResolve, 

        /// <summary>
        /// Fail resolution is type has not been registered
        /// </summary>
        Fail,

        /// <summary>
        /// Only attempt to resolve unregistered generic types
        /// </summary>
        GenericsOnly
    }
}

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum NotificationType
    {
        _1 = 1,
        
        _2 = 2,
        
        _3 = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum OrderType
    {
        _1 = 1,
        
        _2 = 2,
        
        _3 = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum PushNotificationType
    {
        _1 = 1,
        
        _2 = 2,
    }
}
