/*
 * Pairs a TestFunction with a string, each stored as given, with no checks.
 */
namespace GarsaLin.Test
{
    public class TestConfig
    {
        private TestFunction func;
        
        private string value;
        
        public TestFunction Func { get => func; set => func = value; }
        
        /// <summary>
        /// Here this.value is the field, while bare value is the setter's argument.
        /// </summary>
        public string Value { get => this.value; set => this.value = value; }
    }
}
