/*
 * Declares a component type that adds nothing to its BlockDeclaration base.
 */
namespace SystemC2XML
{
    public class ComponentDeclaration : BlockDeclaration
    {
    }
}
