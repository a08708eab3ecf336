/*
 * Edits one test entry through a TestControlData snapshot that each TestForm keeps for itself, so
 * two forms never read each other's values. Each property getter first copies its
 * control's current state into that snapshot and then returns it, so reading a property also syncs
 * the snapshot; setters write the snapshot, then the control. SetFromTest loads a TestA into the
 * controls, TestFromForm builds a new TestA from them, and the Save button only raises
 * TestControlSave, leaving the host to pull the data.
 */
using System;
using System.Windows.Forms;

using ConfiguratorProfileLib;
namespace BuilderControls
{
    public partial class TestForm : UserControl 
    {
        private TestControlData _tcd;
        
        public TestForm()
        {
            InitializeComponent();
        }

        public TestControlData TCD
        {
            get 
            {
                // Empty type text keeps the previously stored Type; non-numeric text makes
                // Convert.ToInt32 throw FormatException.
                if (!string.IsNullOrEmpty(tb_TestType.Text))
                {
                    _tcd.Type = Convert.ToInt32(tb_TestType.Text);
                }
                _tcd.Check = tb_TestCheck.Text;
                _tcd.Data = tb_TestData.Text;
                _tcd.Value = tb_TestValue.Text;
                _tcd.Negate = cb_TypeNegate.Checked;

                return _tcd;
            }
            set 
            {
                _tcd = value;
                tb_TestType.Text = _tcd.Type.ToString();
                tb_TestCheck.Text = _tcd.Check;
                tb_TestData.Text = _tcd.Data;
                tb_TestValue.Text = _tcd.Value;
                cb_TypeNegate.Checked = _tcd.Negate;
            }
        }
        public int TestType
        {
            get
            {
                Console.WriteLine("Test Type Text: {0}", tb_TestType.Text);
                if (!string.IsNullOrEmpty( tb_TestType.Text))
                {
                    _tcd.Type = Convert.ToInt32(tb_TestType.Text);
                }
                return _tcd.Type;
            }
            set 
            {
                _tcd.Type = value;
                tb_TestType.Text = _tcd.Type.ToString(); 
            }
        }
        public string TestCheck
        {
            get 
            {
                Console.WriteLine("Check:  {0} ", tb_TestCheck.Text);
                _tcd.Check = tb_TestCheck.Text;
                return _tcd.Check; 
            }
            set 
            {
                _tcd.Check = value; 
                tb_TestCheck.Text = _tcd.Check; 
            }
        }
        public string TestData
        {
            get 
            {
                _tcd.Data = tb_TestData.Text;
                return _tcd.Data; 
            }
            set 
            {
                _tcd.Data = value; 
                tb_TestData.Text = _tcd.Data; 
            }
        }
        public string TestValue
        {
            get 
            {
                _tcd.Value = tb_TestValue.Text;
                return _tcd.Value;
            }
            set 
            {
                _tcd.Value = value;
                tb_TestValue.Text = _tcd.Value;
            }
        }

        public bool TestNegate
        {
            get 
            {
                _tcd.Negate = cb_TypeNegate.Checked;
                return _tcd.Negate;
            }
            set 
            {
                _tcd.Negate = value;
                cb_TypeNegate.Checked = _tcd.Negate;
            }
        }
        public void SetFromTest(TestA testData)
        {
            if(testData == null)
            {
                return;
            }
            try
            {
                // TypeAToString must yield digits, since the text is parsed as an int; otherwise
                // the exception is caught below and only fields set before it remain.
                TestType = Convert.ToInt32(Enumerations.TypeAToString(testData.Type));
                TestCheck = testData.Check;
                TestData = testData.Data;
                // A null Value empties the value box.
                if( testData.Value != null)
                {
                    TestValue = testData.Value.Text;
                }
                else
                {
                    TestValue = string.Empty;
                }

                if(testData.Negate.HasValue)
                {
                    TestNegate = testData.Negate.Value;
                }
                else
                {
                    TestNegate = false;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Message {0}  STACK: {1}", ex.Message,ex.StackTrace);
            }
        }

        public TestA TestFromForm()
        {
            TestA testData = new TestA();
            // The type round-trips through its decimal string, so TypeAFromString must accept the
            // same digits that SetFromTest parsed from TypeAToString.
            testData.Type = Enumerations.TypeAFromString(TestType.ToString());
            Console.WriteLine("Test From Check: {0}",TestCheck);
            testData.Check = TestCheck;
            testData.Data = TestData;
            // The value element is created only for non-empty text, so an empty box produces a
            // TestA with no Value.
            if (!string.IsNullOrEmpty(TestValue))
            {
                if (testData.Value == null )
                {
                    testData.Value = new LiquidTechnologies.Runtime.Net40.Element("value"); 
                    
                }
                testData.Value.Text = TestValue;
            }

            // An unchecked box stores null rather than false, leaving Negate unset; SetFromTest
            // reads null back as false.
            if( TestNegate == false)
            {
                testData.Negate = null;
            }
            else
            {
                    testData.Negate = TestNegate;
            }
            
            return testData;    
        }
        public string Print()
        {
            return string.Format("TYPE: {0}   DATA: {1}   CHECK: {2}  VALUE: {3}  NEGATE: {4}",TestType,TestData,TestCheck,TestValue,TestNegate);
        }

        public void Clear()
        {
            TestNegate = false;
            // Writes the box directly and resets the snapshot's Type, so the TestType getter
            // returns 0 while the box stays empty.
            _tcd.Type = 0;
            tb_TestType.Text = string.Empty;
            TestCheck = string.Empty;
            TestData = string.Empty;
            TestValue = string.Empty;
        }

        public event EventHandler TestControlSave;

        /// <summary>
        /// Raises the event without reading the controls; the handler must call TestFromForm or TCD
        /// to get the entered values.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            TestControlSave.Invoke(this, null);
        }
    }

    /// <summary>
    /// Because this is a struct, the TCD getter returns a copy, and changing that copy does not
    /// affect the form.
    /// </summary>
    public struct TestControlData
    {
       public int Type;
       public string Check; 
       public string Data;
       public string Value; 
       public bool Negate;
    }
}
