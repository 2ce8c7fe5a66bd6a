namespace brirelia
{
  using System.Collections;
  using System.Collections.Generic;

  /// <summary>
  /// Container for commission description
  /// </summary>
  public class O2GCommissionDescription
  {
    /// <summary>
    /// Commission stage
    /// </summary>
    private O2GCommissionStage mStage;

    /// <summary>
    /// Commission unit type
    /// </summary>
    private O2GCommissionUnitType mType;

    /// <summary>
    /// Commission value
    /// </summary>
    private double mCommissionValue;

    /// <summary>
    /// Minimum commission ammount
    /// </summary>
    private double mMinCommission;

    /// <summary>
    /// Returns commission stage
    /// </summary>
    public O2GCommissionStage Stage 
    {
      get 
      {
        return mStage;
      }
    }

    /// <summary>
    /// Returns commission unit type
    /// </summary>
    public O2GCommissionUnitType UnitType 
    {
      get 
      {
        return mType;
      }
    }

    /// <summary>
    /// Returns commission value
    /// </summary>
    public double CommissionValue 
    {
      get 
      {
        return mCommissionValue;
      }
    }

    /// <summary>
    /// Returns minimum commission
    /// </summary>
    public double MinCommission 
    {
      get 
      {
        return mMinCommission;
      }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="stage">Commission stage</param>
    /// <param name="type">Commission unit type</param>
    /// <param name="CommissionValue">Commission value</param>
    /// <param name="MinCommission">Minimum commission ammount</param>
    internal O2GCommissionDescription(
        O2GCommissionStage stage,
        O2GCommissionUnitType type,
        double CommissionValue,
        double MinCommission)
    {
      // Values are stored exactly as passed, with no range checks. No setters exist, so a
      // description never changes after it is built.
      mStage = stage;
      mType = type;
      mCommissionValue = CommissionValue;
      mMinCommission = MinCommission;
    }
  }

  /// <summary>
  /// Container for set of commission descriptions
  /// </summary>
  public class O2GCommissionDescriptionsCollection : IEnumerable<O2GCommissionDescription>
  {
    /// <summary>
    /// List of commission descriptions
    /// </summary>
    private List<O2GCommissionDescription> mList;

    /// <summary>
    /// Returns number of commission descriptions
    /// </summary>
    public int Count
    {
      get {
        return mList.Count;
      }
    }

    /// <summary>
    /// Operator index
    /// </summary>
    /// <param name="index">index</param>
    /// <returns>Description at index</returns>
    public O2GCommissionDescription this[int index]
    {
      get
      {
        // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the list.
        return mList[index];
      }
    }

    /// <summary>
    /// Collection enumerator getter
    /// </summary>
    /// <returns>IEnumerator</returns>
    virtual internal IEnumerator getEnumerator1()
    {
      // List enumerators are structs. Returning one boxes a fresh copy, so each call starts a
      // separate pass before the first item.
      return mList.GetEnumerator();
    }

    /// <summary>
    /// Collection enumerator getter
    /// </summary>
    /// <returns>IEnumerator</returns>
    IEnumerator IEnumerable.GetEnumerator()
    {
      // The explicit interface member forwards to the internal virtual getter, so a subclass
      // inside the assembly can replace enumeration.
      return getEnumerator1();
    }

    /// <summary>
    /// Collection enumerator getter
    /// </summary>
    /// <returns>IEnumerator{O2GCommissionDescription}</returns>
    virtual internal IEnumerator<O2GCommissionDescription> getEnumerator2()
    {
      return mList.GetEnumerator();
    }

    /// <summary>
    /// Collection enumerator getter
    /// </summary>
    /// <returns>IEnumerator{O2GCommissionDescription}</returns>
    IEnumerator<O2GCommissionDescription> IEnumerable<O2GCommissionDescription>.GetEnumerator()
    {
      return getEnumerator2();
    }
  }
}
