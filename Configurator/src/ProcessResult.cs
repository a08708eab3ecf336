/*
 * Holds one result as a plain mutable record: an XML node, an id, name, value and type, the test's
 * name and id, a pass flag and a tree icon index. Every property reads and writes its own field
 * directly, with no checks.
 */
using System.Xml;

namespace Configurator {
  public class ProcessResult {
    private XmlNode _node;

    private string _id;
    private string _name;
    private string _value;
    private string _type;

    private string _testName;
    private int _testId;

    private bool _isGood;
                      
    /// <summary>
    /// The icon index is 0 until a caller sets it.
    /// </summary>
    private int _treeNodeIcon = 0;

    public XmlNode Node
    {
      get { return _node; }
      set { _node = value; }
    }

    public int TreeNodeIcon
    {
      get { return _treeNodeIcon; }
      set { _treeNodeIcon = value; }
    }

    /// <summary>
    /// Read-only text form of IsGood, "True" or "False".
    /// </summary>
    public string Result {
      get { return _isGood.ToString(); } 
    }
    public string Id
    {
      get { return _id; }
      set { _id = value; }
    }
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }
    public string Value
    {
      get { return _value; }
      set { _value = value; }
    }
    public string Type
    {
      get { return _type; }
      set { _type = value; }
    }    
    public bool IsGood
    {
      get { return _isGood;}
      set { _isGood = value; }
    }
    public string TestName
    {
      get { return _testName; }
      set { _testName = value; }
    }
    public int TestId
    {
      get { return _testId; }
      set { _testId = value; }
    }
  }
}
