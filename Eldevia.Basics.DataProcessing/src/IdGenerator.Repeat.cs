/*
 * Issues increasing integer IDs, the first one being one more than the seed.
 */
namespace Eldevia.Basics.DataProcessing;

public class IdGenerator {

	int m_iLastId;

	public IdGenerator() : this(0) { }
	public IdGenerator(int iLastId) {
		m_iLastId = iLastId;
	}

	public int GetNewId() {
		++m_iLastId;
		return m_iLastId;
	}
}
