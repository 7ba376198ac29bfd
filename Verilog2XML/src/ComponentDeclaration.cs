/*
 * Component declaration that shares all its structure with BlockDeclaration and adds no members.
 */
namespace Verilog2XML
{
    public class ComponentDeclaration : BlockDeclaration
    {
        public ComponentDeclaration() {}
    }
}
