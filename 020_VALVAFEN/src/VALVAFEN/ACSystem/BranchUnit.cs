/*
 * A BaseUnit subclass named "branch". Each instance gets a fresh UnitId and a 20 by 32 size, and
 * it adds sort labels, a first-branch byte and a node index.
 */
using System;
using System.Xml.Serialization;

namespace VALVAFEN.ACSystem
{
    public class BranchUnit:BaseUnit
    {
        private string _sortCN;

        private string _sortEN;

        private byte _isFirst;

    public BranchUnit()
    {
      UnitId = Guid.NewGuid();
      UnitName = "branch";
      Width=20;
      Length=32;
    }

    public string SortCN
    {
      get { return _sortCN; }
      set { _sortCN = value; }
    }
    
    public string SortEN
    {
      get { return _sortEN; }
      set { _sortEN = value; }
    }

    /// <summary>
    /// Reads always give an empty string, and a non-blank value set here is copied into UnitFlag.
    /// </summary>
    public string BranchFlag
    {
      get { return ""; }
      set { if(!string.IsNullOrWhiteSpace(value)) this.UnitFlag = value; }
    }

    public Guid BranchUnitId
    {
      // Reads always give Guid.Empty, and a non-empty value set here replaces UnitId, overriding
      // the id made in the constructor.
      get { return Guid.Empty; }
      set { if (value!=Guid.Empty)
      {
          this.UnitId = value; 
        } 
      }
    }

    public byte IsFirst
    {
      get { return _isFirst; }
      set { _isFirst = value; }
    }

    public int NodeIndex { get; set; }
    }
}
