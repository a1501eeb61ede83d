#pragma warning disable 1591

namespace CamisaBayern {
    
    
    /// <summary>
    ///  Fornece acesso a todos os recursos do aplicativo.
    /// </summary>
    public class Resource : global::_Microsoft.Android.Resource.Designer.ResourceConstant {
        
        public Resource() {
        }
    }
}
#pragma warning restore 1591
