 /*
  * Names the three locales; each one gets its own Repository of resource data.
  */
 namespace ValraLin.NetCore.Enums
{
    public enum Language
    {
        Belgium,
        Netherlands,
        UnitedStates
     }
}
