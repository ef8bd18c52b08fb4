/*
 * Hands out ids by incrementing a stored last id, so a fresh instance returns 1, then 2.
 */
namespace Eldevia.Basics.DataProcessing;

public class IdGenerator
{
    private int m_iLastId;

    public IdGenerator() : this(0)
    {
    }
    public IdGenerator(int iLastId)
    {
        m_iLastId = iLastId;
    }

    public int LastId
    {
        get => m_iLastId;
    }

    public int GetNewId()
    {
        ++m_iLastId;

        return m_iLastId;
    }
}
