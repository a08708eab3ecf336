/*
 * Holds result groups as a list of lists; Clear swaps in a fresh list.
 */
using System.Collections.Generic;


namespace Configurator {
  public class Results {
    public List<List<ProcessResult>> AnalysisList = new List<List<ProcessResult>>();

    public void Clear() {
      AnalysisList = new List<List<ProcessResult>>();   
    }
  }
}
