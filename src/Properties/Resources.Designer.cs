namespace Dallera.Product.GalteTiaTheme.Properties {
    
    
    /// <summary>
    /// Strongly typed access to the images in Resources.resx; they are read by name through
    /// ResourceManager.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Dallera.Product.GalteTiaTheme.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
