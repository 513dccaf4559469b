/*
 * Base for generated models; Row holds a 1-based list position when set.
 */
namespace ValraLin.NetCore.Models
{
    public class BaseModel
    {
        public int Row { get; set; } 
    }
}
