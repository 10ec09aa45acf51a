/*
 * Gives each application row a back-reference to its owning application.
 */
using System.Xml.Serialization;

namespace GwopTObj {
  public class CWniosekPozycjaBase {
    /// <summary>
    /// Not serialized, so it must be reassigned after loading before any setter that calls PARENT.
    /// </summary>
    [XmlIgnore]
    public CWnopT PARENT;
  }
}
