/*
 * Stores one graph's settings in private fields behind get/set pairs, and keeps the input, output
 * and constant parameter tables as jagged string arrays whose rows carry a name in element 0. The
 * add and set methods copy rows in element by element, but the get methods hand back the live
 * tables. getClone rebuilds every row so the copy's tables stand alone. Dispose drops the tables,
 * and after that any table method fails with a null reference.
 */
using System;
using System.Text;
namespace Elmerex.ELRAVO.Common
{
    public class RXGraphInfo : IDisposable
    {
        private String deviceName;
        private String graphName;
        private String patternTag;
        private String typeTag;
        private String measType;
        private Boolean isRequired;
        private Boolean isOutputTNOM;
        private Boolean isOutputGraphInfo;
        private Boolean isRequiredTNOM;
        /// <summary>
        /// Starts every table as an empty outer array so the add methods can grow it with
        /// Array.Resize and the name lookups return empty results. measType is not set here and
        /// stays null until setMeasType; toString prints that null as an empty value.
        /// </summary>
        public RXGraphInfo() {
			this.deviceName = "";
			this.graphName = "";
			this.patternTag = "";
			this.typeTag = "";
			this.isRequired = false;
			this.isOutputTNOM = false;
			this.isOutputGraphInfo = false;
			this.isRequiredTNOM = false;
			this.input = new String[0][];
			this.output = new String[0][];
			this.constant = new String[0][];
        }
        public void setDeviceName(String dName)
        {
            this.deviceName = dName;
        }
        public String getDeviceName()
        {
            return this.deviceName;
        }
        public void setGraphName(String gName)
        {
            this.graphName = gName;
        }
        public String getGraphName()
        {
            return this.graphName;
        }
        public void setPatternTag(String pName)
        {
            this.patternTag = pName;
        }
        public String getPatternTag()
        {
            return this.patternTag;
        }
        public void setTypeTag(String tName)
        {
            this.typeTag = tName;
        }
        public String getTypeTag()
        {
            return this.typeTag;
        }
        public void setMeasType(String mtName)
        {
            this.measType = mtName;
        }
        public String getMeasType()
        {
            return this.measType;
        }
        public void setRequired(Boolean flag)
        {
            this.isRequired = flag;
        }
        public Boolean getRequired()
        {
            return this.isRequired;
        }
        public void setOutputTNOM(Boolean flag)
        {
            this.isOutputTNOM = flag;
        }
        public Boolean getOutputTNOM()
        {
            return this.isOutputTNOM;
        }
        public void setOutputGraphInfo(Boolean flag)
        {
            this.isOutputGraphInfo = flag;
        }
        public Boolean getOutputGraphInfo()
        {
            return this.isOutputGraphInfo;
        }
        public void setRequiredTNOM(Boolean flag)
        {
            this.isRequiredTNOM = flag;
        }
        public Boolean getRequiredTNOM()
        {
            return this.isRequiredTNOM;
        }
        /// <summary>
        /// Each row is one parameter. The name and index lookups read element 0 as its name, so
        /// rows are expected to be non-empty.
        /// </summary>
        private String[][] input;
		public void addInput(String[] inputParam) {
			int i;
			// Grows the outer array by one and keeps the existing row references. The new last
			// slot is null, and resizing that null slot creates a fresh array of the requested
			// size, so the stored row is separate from inputParam. A null inputParam throws at the
			// second resize, after the outer array has already grown, which leaves a null last
			// row.
			Array.Resize(
                ref this.input,
				this.input.Length + 1
			);
			Array.Resize(
                ref this.input[this.input.Length - 1],
				inputParam.Length
			);
			// The bound is the new row's length, which equals inputParam.Length, so every element
			// is copied.
			for (i = 0;
				i < this.input[this.input.Length - 1].Length;
				i++
			) {
				this
                    .input
					[this.input.Length - 1]
					[i] = inputParam[i];
			}
		}
		/// <summary>
		/// Array.Resize leaves a same-length array as it is, so the current outer array and any
		/// rows whose length already matches are reused and overwritten in place. An array obtained
		/// earlier from getInput can therefore see the new values. Rows beyond inputAry.Length are
		/// dropped; for example, three stored rows replaced by a two-row array keep slots 0 and 1
		/// and rewrite them.
		/// </summary>
		public void setInput(String[][] inputAry) {
			int i, j;
            Array.Resize(
                ref this.input,
				inputAry.Length
			);
			for (i = 0;
				i < inputAry.Length;
				i++
			) {
				Array.Resize(
                    ref this.input[i],
					inputAry[i].Length
				);
				for (j = 0;
					j < this.input[i].Length;
					j++
				) {
					this.input[i][j] = inputAry[i][j];
				}
			}
		}
		public String[][] getInput() {
			// Returns the stored table itself, not a copy, so edits made by the caller change this
			// object.
			return this.input;
		}
		private String[][] output;
		/// <summary>
		/// Same steps and failure behaviour as addInput, applied to the output table.
		/// </summary>
		public void addOutput(String[] outputParam) {
			int i;
			Array.Resize(
                ref this.output,
				this.output.Length + 1
			);
			Array.Resize(
                ref this.output[this.output.Length - 1],
				outputParam.Length
			);
			for (i = 0;
				i < this.output[this.output.Length - 1].Length;
				i++
			) {
				this
                    .output
					[this.output.Length - 1]
					[i] = outputParam[i];
			}
		}
		/// <summary>
		/// Same reuse and truncation rules as setInput, applied to the output table.
		/// </summary>
		public void setOutput(String[][] outputAry) {
			int i, j;
            Array.Resize(
                ref this.output,
				outputAry.Length
			);
			for (i = 0;
				i < outputAry.Length;
				i++
			) {
				Array.Resize(
                    ref this.output[i],
					outputAry[i].Length
				);
				for (j = 0;
					j < this.output[i].Length;
					j++
				) {
					this.output[i][j] = outputAry[i][j];
				}
			}
		}
		public String[][] getOutput() {
			return this.output;
		}
        /// <summary>
        /// Collects element 0 of each output row in order, so rows {"A",..},{"B",..} give
        /// {"A","B"}. An empty row throws IndexOutOfRangeException and a null row throws
        /// NullReferenceException.
        /// </summary>
        public String[] getOutputNames() {
			int i;
			String[][] outArr = this.output;
			String[] outNames =
				new String[outArr.Length];
			for (i = 0;
				i < outArr.Length;
				i++
			) {
				outNames[i] = outArr[i][0];
            }
            return outNames;
		}
		private String[][] constant;
		/// <summary>
		/// Same steps as addInput, applied to the constant table; the new row's position is the old
		/// table length.
		/// </summary>
		public void addConstant(String[] constParam) {
			int i;
			Array.Resize(
                ref this.constant,
				this.constant.Length + 1
			);
			Array.Resize(
                ref this.constant[this.constant.Length - 1],
				constParam.Length
			);
			for (i = 0;
				i < this.constant[this.constant.Length - 1].Length;
				i++
			) {
				this
                    .constant
					[this.constant.Length - 1]
					[i] = constParam[i];
			}
		}
		/// <summary>
		/// Same reuse and truncation rules as setInput, applied to the constant table.
		/// </summary>
		public void setConstant(String[][] constantAry) {
			int i, j;
            Array.Resize(
                ref this.constant,
				constantAry.Length
			);
			for (i = 0;
				i < constantAry.Length;
				i++
			) {
				Array.Resize(
                    ref this.constant[i],
					constantAry[i].Length
				);
				for (j = 0;
					j < this.constant[i].Length;
					j++
				) {
					this.constant[i][j]
						= constantAry[i][j];
				}
			}
		}
		public String[][] getConstant() {
			return this.constant;
		}
		/// <summary>
		/// Mirrors getOutputNames for constants, so position k here is the value getConstantIndex
		/// returns for that name.
		/// </summary>
		public String[] getConstNames() {
			int i;
			String[][] constArr = this.constant;
			String[] constNames =
				new String[constArr.Length];
			for (i = 0;
				i < constArr.Length;
				i++
			) {
				constNames[i] = constArr[i][0];
			}
			return constNames;
		}
		/// <summary>
		/// Searches linearly for the first constant row whose element 0 equals name, counting from
		/// zero. With rows {"A",..},{"B",..},{"B",..}, the name "B" gives 1 and "C" gives -1. On an
		/// empty table it returns -1 for any name, including null.
		/// </summary>
		public Int32 getConstantIndex(
            String name
        ) {
            Int32 retVal = 0;
			foreach (
                String[] str
                in this.constant
            ) {
				// String.Equals(string) compares ordinally and is case-sensitive. A null name
				// throws here as soon as there is at least one row.
				if (name.Equals(str[0])) {
					return retVal;
				}
				retVal = retVal + 1;
			}
            return -1;
		}
        public RXGraphInfo getClone()
        {
            // The fresh instance starts with empty tables, and the resizes below grow them to the
            // source's sizes.
            RXGraphInfo clone
                = new RXGraphInfo();
            clone.deviceName = this.deviceName;
            clone.graphName = this.graphName;
            clone.patternTag = this.patternTag;
            clone.typeTag = this.typeTag;
            clone.measType = this.measType;
            clone.isRequired = this.isRequired;
            clone.isOutputTNOM = this.isOutputTNOM;
            clone.isOutputGraphInfo = this.isOutputGraphInfo;
            clone.isRequiredTNOM = this.isRequiredTNOM;
                Int32 iCloneIndex;
                Int32 iIndex;
				Array.Resize(
                    ref clone.input,
					this.input.Length
				);
				for (
                    iIndex = 0;
					(iIndex < this.input.Length);
					iIndex++
				) {
					// Each clone row is a new array, so replacing an element in one object's row
					// does not touch the other's. The string elements themselves are shared
					// references.
					Array.Resize(
                        ref clone.input[iIndex],
						this.input[iIndex].Length
					);
					for (
                        iCloneIndex = 0;
						(iCloneIndex
                             < this.input[iIndex]
                                 .Length);
                        iCloneIndex++
					) {
						clone
							.input
							[iIndex]
							[iCloneIndex]
							= this.input[iIndex]
								[iCloneIndex];
					}
				}
				Array.Resize(
                    ref clone.output,
					this.output.Length
				);
				for (iIndex = 0;
					(iIndex < this.output.Length);
					iIndex++
				) {
					Array.Resize(
                        ref clone.output[iIndex],
						this.output[iIndex].Length
					);
					for (
                        iCloneIndex = 0;
						(iCloneIndex
                             < this.output[iIndex]
                                 .Length);
                        iCloneIndex++
					) {
						clone
							.output
							[iIndex]
							[iCloneIndex]
							= this.output[iIndex]
								[iCloneIndex];
					}
				}
				Array.Resize(
                    ref clone.constant,
					this.constant.Length
				);
				for (iIndex = 0;
					(iIndex < this.constant.Length);
					iIndex++
				) {
					Array.Resize(
                        ref clone.constant[iIndex],
						this.constant[iIndex].Length
					);
					for (
                        iCloneIndex = 0;
						(iCloneIndex
                             < this.constant[iIndex]
                                 .Length);
                        iCloneIndex++
					) {
						clone
							.constant
							[iIndex]
							[iCloneIndex]
							= this.constant[
								    iIndex
							    ]
								[iCloneIndex];
					}
				}
			return clone;
        }
        /// <summary>
        /// Named in lower case, so it does not override Object.ToString and must be called
        /// directly. Each table element gets its own line in the form name[row][column]:value, for
        /// example input[1][0]:X, and booleans print as True or False.
        /// </summary>
        public String toString()
        {
			int i, j;
			StringBuilder outStr =
				new StringBuilder();
			outStr.AppendLine("deviceName:" + this.deviceName);
			outStr.AppendLine("graphName:" + this.graphName);
			outStr.AppendLine("patternTag:" + this.patternTag);
			outStr.AppendLine("typeTag:" + this.typeTag);
			outStr.AppendLine("measType:" + this.measType);
			outStr.AppendLine("isRequired:" + this.isRequired);
			outStr.AppendLine("isOutputTNOM:" + this.isOutputTNOM);
			outStr.AppendLine("isOutputGraphInfo:"
				+ this.isOutputGraphInfo
			);
			outStr.AppendLine("isRequiredTNOM:"
				+ this.isRequiredTNOM
			);
			outStr.AppendLine("deviceName:" + this.deviceName);
			outStr.AppendLine("input:");
			for (i = 0;
				i < this.input.Length;
				i++
			) {
				String[] oneData =
					this.input[i];
				for (j = 0;
					j < oneData.Length;
					j++
				) {
					outStr.AppendLine("input[" + i + "][" + j + "]:" + oneData[j]);
				}
			}
			outStr.AppendLine("output:");
			for (i = 0;
				i < this.output.Length;
				i++
			) {
				String[] oneData =
					this.output[i];
				for (j = 0;
					j < oneData.Length;
					j++
				) {
					outStr.AppendLine("output[" + i + "][" + j + "]:" + oneData[j]);
				}
			}
			outStr.AppendLine("constant:");
			for (i = 0;
				i < this.constant.Length;
				i++
			) {
				String[] oneData =
					this.constant[i];
				for (j = 0;
					j < oneData.Length;
					j++
				) {
					outStr.AppendLine("constant[" + i + "][" + j + "]:" + oneData[j]);
				}
			}
            return outStr.ToString();
        }
        /// <summary>
        /// Once this runs the table fields are null, so any later add, set, get, name, index, clone
        /// or toString call throws NullReferenceException.
        /// </summary>
        private void releaseArrays()
        {
            this.input = null;
            this.output = null;
            this.constant = null;
        }
        private void releaseUnmanaged()
        {
        }
        /// <summary>
        /// disposing is true when the call comes through Dispose(). The class declares no
        /// finalizer, so the false branch runs only if a derived class passes false.
        /// </summary>
        protected virtual void Dispose(
            Boolean disposing
        ) {
            if (disposing) {
                this.releaseArrays();
            }
            else {
                this.releaseUnmanaged();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // Called after the arrays are released so the garbage collector skips finalization for
            // this object.
            GC.SuppressFinalize(this);
        }
    }
}
